/*
 * Wraps a string-keyed Dictionary with guarded operations that skip instead of throwing. Adding an
 * existing key, and setting or removing a missing key, are silent no-ops, and reading a missing
 * key returns default(T). The List, GetKeys and GetValues members hand out the live inner
 * dictionary and its views, so changes made through them bypass these guards.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Utils
{
    public class DictionaryHelper<T>
    {
        //每个程序是Dictionary基本上都要用（装逼工具）

        private Dictionary<string, T> dicList;

        public DictionaryHelper()
        {
            dicList = new Dictionary<string, T>();

            this.dicList.Clear();
        }

        //添加
        public void AddItem(string key, T t)
        {
            // The first value wins, so a second AddItem with the same key is ignored; a null key
            // throws from ContainsKey.
            if (!dicList.ContainsKey(key))
            {
                dicList.Add(key, t);
            }
        }
        //移除
        public void RemoveByKey(string key)//通过键 移除字典中成员
        {
            if (dicList.ContainsKey(key))
            {
                dicList.Remove(key);
            }
        }

        public void RemoveByVal(T t)//通过值 移除字典中成员
        {
            if (dicList.ContainsValue(t))
            {
                // ToList snapshots the pairs so that removing entries inside the loop does not
                // break enumeration, and every key mapped to an equal value is removed.
                foreach (KeyValuePair<string, T> item in dicList.ToList())
                {
                    if (Equals(item.Value, t))
                    {
                        dicList.Remove(item.Key);
                    }
                }
            }
        }

        //设值
        public void SetValue(string key, T t)
        {
            // Updates only keys that already exist and, unlike the indexer, never inserts a new
            // entry.
            if (dicList.ContainsKey(key))
            {
                dicList[key] = t;
            }
        }

        //获取全部键值对
        public Dictionary<string, T> List
        {
            get { return dicList; }
        }

        //获取值
        public T GetValue(string key)
        {
            // A stored null or zero looks the same as default(T), so callers cannot tell an absent
            // key from a stored default.
            if (!dicList.ContainsKey(key))
            {
                return default(T);
            }
            return dicList[key];
        }

        //获取所有值
        public Dictionary<string, T>.ValueCollection GetValues()
        {
            return dicList.Values;
        }

        //获取所有键
        public Dictionary<string, T>.KeyCollection GetKeys()
        {
            return dicList.Keys;
        }


        //获取字典大小
        public int Count { get { return dicList.Count; } }

        public void Clear()
        {
            dicList.Clear();
        }

    }
}
