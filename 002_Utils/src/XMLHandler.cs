/*
 * Loads a list of T from an XML file and finds one entry by a property value. GetSingleNodeByName
 * calls GetALL, locates the named property of T by reflection, then scans the list in order for a
 * matching value.
 */
using System;
using System.Collections.Generic;
using System.Web;

namespace Utils
{
    /// <summary>
    /// xml 处理类
    /// </summary>
    /// <typeparam name="T">处理的问题类型</typeparam>
    public class XMLHandler<T> where T : new()
    {
        /// <summary>
        /// 获取全部
        /// </summary>
        /// <param name="fileName">xml物理上的全路径</param>
        public static IList<T> GetALL(string fileName)
        {
           
            // The as cast yields null when the read result is null or not a SeriaLizerEntry<T>, so
            // the method then returns null.
            SeriaLizerEntry<T> se = SerializerHelper.ReadObject(fileName,typeof(SeriaLizerEntry<T>)) as SeriaLizerEntry<T>;

            if (se == null)
            {
                return null;
            }
            return se.EntryList;
        }
        /// <summary>
        /// 根据xml 文件，对象属性，获取一个单列
        /// </summary>
        /// <param name="fileName">xml物理上的全路径</param>
        /// <param name="key">对象属性</param>
        /// <param name="value">属性值</param>
        public static T GetSingleNodeByName(string fileName, string key, string value)
        {
            IList<T> tInfos = GetALL(fileName);

            // A missing or empty list returns default(T) before the key is checked, so an unknown
            // key throws only when entries exist.
            if (tInfos == null || tInfos.Count == 0)
            {
                return default(T);
            }

            System.Reflection.PropertyInfo[] properties = typeof(T).GetProperties();

            int keyIndex = -1;

            for (int i = 0; i < properties.Length; i++)
            {
                // Names match case-insensitively, so key "id" finds property "Id".
                if (properties[i].Name.ToLower() == key.ToLower())
                {
                    keyIndex = i;
                    break;
                }
            }

            if (keyIndex == -1)
            {
                throw new NotSupportedException("参数key="+key+"不存在");
            }

           foreach (var i in tInfos)
            {
                object propertyValue = properties[keyIndex].GetValue(i, null);
                // Only the stored value is trimmed, and the comparison is case-sensitive, so value
                // " 5" never matches. Null property values are skipped.
                if (propertyValue != null && propertyValue.ToString().Trim() == value)
                {
                    return i;
                }
            }

            return default(T);
        }
     
    }
}
