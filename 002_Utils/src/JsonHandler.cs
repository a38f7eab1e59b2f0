/*
 * Holds demo methods that write to in-memory StringWriters and serialize a record to JSON with
 * Json.NET. IPHelper reads the local host name and its first resolved address through DNS.
 */
using System;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Utils
{
    public class JsonHandler
    {
        public void Test()
        {
            //1、Json,操作Json的类有哪些方法属性
            StringWriter sw = new StringWriter();
            sw.WriteLine("1223456");

            // GetStringBuilder returns the writer's own buffer, so it already holds the text plus
            // a line break.
            System.Text.StringBuilder sb = sw.GetStringBuilder();//向Json写入的时候是写到了内存中的json里面，需要把它读出来
            Console.WriteLine(sb.ToString());

            // Wraps the same writer, but nothing is written through it.
            JsonTextWriter jtw = new JsonTextWriter(sw);//Json写入类

            StringReader sr = new StringReader("dsffffffffffffffff");
            JsonReader jr = new JsonTextReader(sr);//Json读取类
        }

        public void Test1()
        {
            //创建此类的对象:
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // The writer appends into sb, so sb shows everything written to it.
            StringWriter sw = new StringWriter(sb);//数据的字符串形式会存在内存中

            //添加、写入、读取信息
            sw.WriteLine("1223456");

            //输出信息
            Console.WriteLine(sb.ToString());

        }

        public void Test2()
        {
            DataItem item = new DataItem()
            {
                Name = "testuser",
                ID = 2,
                Birthday = DateTime.Now
            };

            // IsoDateTimeConverter writes Birthday as an ISO 8601 string.
            Console.WriteLine(JsonConvert
            .SerializeObject(item,
            new IsoDateTimeConverter()));
        }

        /// <summary>
        /// Inside JsonHandler, this nested private copy shadows Utils.DataItem.
        /// </summary>
        private class DataItem
        {
            public string Name { get; set; }
            public int ID { get; set; }
            public DateTime Birthday { get; set; }
        }
    }


    public class IPHelper
    {
        //获取主机名称(获取某一台电脑的 名称 给固定的人看的)
        public static string GetHostName()
        {
            return System.Net.Dns.GetHostName();
        }

        //获取IP 来源 内网的 局域网的ip 外网ip
        public static string GetIP()
        {
            // Takes whichever address the resolver lists first, which may be IPv4 or IPv6; an
            // empty list makes the index throw.
            return System.Net.Dns.GetHostEntry(GetHostName()).AddressList[0].ToString();
        }
    }
}
