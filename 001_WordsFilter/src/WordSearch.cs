/*
 * Masks banned words in text: the constructor splits a '|'-separated list and groups the words by
 * first character, and Filter scans the input left to right, replacing each matched word with one
 * asterisk per character. At each position the words starting with that character are tried in
 * list order and the first full match wins, so with the list "ab|abc" the input "abc" becomes
 * "**c". The scan then resumes past the match, so masked spans never overlap.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace WordsFilter
{
    /// <summary>
    /// 关键字查找类
    /// </summary>
    public class WordSearch
    {
        public WordSearch(string keyList)
        {
            //处理关键字
            HandleKeyWords(keyList);
        }
        /// <summary>
        /// 关键词词典
        /// </summary>
        private Dictionary<char, IList<string>> keyDict;

        /// <summary>
        /// 处理关键字列表
        /// </summary>
        private void HandleKeyWords(string text)
        {
            //如果传入参数为空则输出一个空词典
            if (string.IsNullOrEmpty(text))
            {
                keyDict = new Dictionary<char, IList<string>>();
                return;
            }
            //分割字符串
            string[] keys = text.Split('|');
            //预定关键词词典的大小
            keyDict = new Dictionary<char, IList<string>>(keys.Length / 4);
            //将字符串填入这个词典
            foreach (string key in keys)
            {
                // Empty entries from doubled or trailing separators are skipped, since key[0]
                // would throw on them.
                if (key == "")
                    continue;
                if (keyDict.ContainsKey(key[0]))
                {
                    keyDict[key[0]].Add(key);
                }
                else
                {
                    keyDict.Add(key[0], new List<string> { key });
                }
            }
        }
        /// <summary>
        /// 对一个字符串进行关键字屏蔽
        /// </summary>
        public string Filter(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return string.Empty;
            }
            int testCount = str.Length;
            StringBuilder resBuilder = new StringBuilder(testCount);
            bool isMatch = true;
            //将精度在此从小循环到大
            for (int firStrNum = 0; firStrNum < testCount; firStrNum++)
            {
                if (keyDict.ContainsKey(str[firStrNum]))
                {
                    foreach (string cmpStr in keyDict[str[firStrNum]])
                    {
                        isMatch = true;
                        //cmpStr是比较的字符串
                        int selfStrNum = firStrNum;
                        foreach (char cmpChar in cmpStr)
                        {
                            // The bounds test comes first, so a word running past the end of the
                            // input fails instead of indexing out of range.
                            if (selfStrNum >= testCount || cmpChar != str[selfStrNum++])
                            {
                                isMatch = false;
                                break;
                            }
                        }
                        if (isMatch)
                        {
                            // With the loop's own increment this resumes just after the match: a
                            // 3-character match at index 5 resumes at 8.
                            firStrNum += (cmpStr.Length - 1);
                            resBuilder.Append('*', cmpStr.Length);
                            break;
                        }
                    }
                    // False only when every candidate failed, because the loop breaks on the first
                    // match.
                    if (!isMatch)
                    {
                        resBuilder.Append(str[firStrNum]);
                    }
                }
                else
                {
                    resBuilder.Append(str[firStrNum]);
                }
            }
            return resBuilder.ToString();
        }


    }
}
