/*
 * Demo routines for lambdas, delegates, LINQ and DataTable queries, each of which writes its
 * results to the console. The methods are independent of one another. Print serves Test7, the
 * empty T is a call target for Test9's timing loops, and Test5 uses the shared Utils.DataItem
 * record.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;

namespace Utils
{
    public class LambdaTest
    {
        private delegate void TestDelegate(string s);

        public delegate int del(int i);

        public static void Test1()
        {
            del myDelegate = x => x * x;
            int j = myDelegate(5); //j = 25
            Console.WriteLine(j); //会在控制台编译输出25
        }

        //测试2 Lambda语句
        public static void Test2()
        {
            // The statement lambda appends to its argument, so calling it with Hello prints Hello
            // World.
            TestDelegate del = n =>
            {
                string s = n + " World";
                Console.WriteLine(s);
            };
            del("Hello");
        }

        public static void Test3()
        {
            int[] num = { 5, 4, 1, 3, 9, 8, 6, 7, 2, 0 };

            //计算除3余1的数
            int remainderOneCount = num.Count(n => n % 3 == 1);
            // The values with remainder 1 are 4, 1 and 7, so this prints 3.
            Console.WriteLine(remainderOneCount);


            // TakeWhile stops at the first failure: 5>=0 and 4>=1 pass, but 1>=2 fails. So only
            // 5,4 is printed, even though later values would pass.
            var firstNumbersNotBelowIndex = num.TakeWhile((n, index) => n >= index);
            //类似于 select * from ..where(n>index) n是某一列 数据

            Console.WriteLine(string.Join(",", firstNumbersNotBelowIndex));


            // The anonymous-method form and the lambda below define the same Func; called with 4
            // this prints False, and the result of the call with 5 is discarded.
            Func<int, bool> IsUguess1 = delegate (int i)
            {
                return i == 5;
            };
            bool b = IsUguess1(4);
            Console.WriteLine(b);

            Func<int, bool> IsUguess2 = (i) =>
            {
                return i == 5;
            };

            IsUguess2(5);




        }
        //1 Lambada表达式 Lambda 匿名委托 表达式来自数学

        public static void Test4()
        {
            // Holds 1 through 9 and then 0, so Average prints 4.5 and the even count is 5.
            List<int> ls = new List<int>();
            ls.Add(1);
            ls.Add(2);
            ls.Add(3);
            ls.Add(4);
            ls.Add(5);
            ls.Add(6);
            ls.Add(7);
            ls.Add(8);
            ls.Add(9);
            ls.Add(0);

            //平均值
            Console.WriteLine(ls.Average());
            //偶数 个数统计
            Console.WriteLine(ls.Count(m => m % 2 == 0));


            //大于5 输出
            var res1 = ls.Where(m => m > 5);

            // Where is deferred until this loop enumerates it, and it prints 6, 7, 8, 9.
            foreach (var item in res1)
            {
                Console.Write(item + ", ");
            }

            Console.WriteLine();


            //底层都会使用lambda
            //排序输出 取前5
            var res2 = ls.OrderBy(i => i).Take(5);
            // Sorts ascending and keeps the first five: 0 to 4.
            foreach (var item in res2)
            {
                Console.Write(item + ", ");
            }
            Console.WriteLine();

            //输出自己输出的数组 数组乘以2  输出
            var res3 = ls.Select(i => i * 2);
            // Doubles each value in list order, ending with 0 for the final element.
            foreach (var item in res3)
            {
                Console.Write(item + ", ");
            }


        }
        //lambada表达式底层 通过委托来实现 选择带指定过滤条件的数值
        //Where 默认存放在linq中的作用：筛选数据


        public static void Test5()
        {
            List<DataItem> dataItems = new List<DataItem>();

            dataItems.Add(new DataItem() { ID = 2, Name = "xyz1" });
            dataItems.Add(new DataItem() { ID = 1, Name = "xyz2" });
            dataItems.Add(new DataItem() { ID = 5, Name = "xyz42" });
            dataItems.Add(new DataItem() { ID = 4, Name = "xyz5" });
            dataItems.Add(new DataItem() { ID = 6, Name = "xyz7" });

            // Sorts in place by ID, giving 1, 2, 4, 5, 6; Sort is not stable, which does not
            // matter here because the IDs are distinct.
            dataItems.Sort((x,y) => x.ID.CompareTo(y.ID));

            foreach (DataItem p in dataItems)
            {
                Console.Write(p.ID + " , ");
            }
            Console.WriteLine();
            DataItem[] items = new DataItem[5];

            items[0] = new DataItem() { ID = 12, Name = "xyz1" };
            items[1] = new DataItem() { ID = 15, Name = "xyz1" };
            items[2] = new DataItem() { ID = 13, Name = "xyz1" };
            items[3] = new DataItem() { ID = 14, Name = "xyz1" };
            items[4] = new DataItem() { ID = 11, Name = "xyz1" };

            // DataItem does not override equality, so Union compares references and keeps all ten
            // items; ordering by ID gives 1, 2, 4, 5, 6, 11, 12, 13, 14, 15.
            var res2 = dataItems.Union(items).OrderBy(i => i.ID);

            foreach (DataItem p in res2)
            {
                Console.Write(p.ID + " , ");
            }


        }

        //查询表达式 与Lambda表达式一样，是一种可即时编译的表达式。也就是说二者均提供了将逻辑作为 数据 传递给方法的能力。
        public static void Test6()
        {
            // Both queries pick the evens 10, 8, 6 and 12 and sort them to 6 8 10 12; the query
            // syntax compiles to the same Where and OrderBy calls.
            int[] numbers = { 5, 10, 8, 3, 6, 12, 1, 5, 7 };

            //查询表达式
            var res1 = from p in numbers//类似select
                       where p % 2 == 0 //筛选 条件
                       orderby p ascending//排序 select top 5 order by
                       select p;

            //lambda表达式 直接上方法
            var res2 = numbers.Where(num => num % 2 == 0).OrderBy(num => num);

            foreach (var item in res1)
            {
                Console.Write(item + " ");
            }

            // Passing NewLine to WriteLine emits two line breaks, which leaves a blank line.
            Console.WriteLine(Environment.NewLine);

            foreach (var item in res2)
            {
                Console.Write(item + " ");
            }
            Console.WriteLine(Environment.NewLine);
            Console.WriteLine("Press any key to exit");
            // Blocks until a key is pressed, and it throws when console input is redirected.
            Console.ReadKey();
        }

        public static void Test7()
        {
            // Split with offset 5, the 20-character text prints as five rows of four characters
            // each.
            Print("床前明月光疑似地上霜举头望明月低头思故乡",5);
        }

        private static void Print(string text, int offset)
        {
            // Groups the characters by index modulo offset, with groups in order of first index.
            // Reverse puts the latest index first, so row 0 holds indices 15, 10, 5 and 0 joined
            // by bars, and the text reads as columns from right to left.
            text.Select((c, i) => new { Char = c, Index = i })
                .GroupBy(c => c.Index % offset, c => c.Char.ToString())
                .ToList()
                .ForEach(
                    g => Console.WriteLine(
                        string.Join("|", g.Reverse().ToArray())
                        )
                    );
        }


        public static void Test8()
        {
            //创建列                
            DataTable dt = new DataTable();
            dt.Columns.Add(new DataColumn("ID", typeof(int)));
            dt.Columns.Add(new DataColumn("Name", typeof(string)));
            dt.Columns.Add(new DataColumn("Date", typeof(DateTime)));

            //行
            DataRow dr;

            for (int i = 0; i < 10; i++)
            {
                // NewRow only builds a row with the table's schema; Rows.Add is what attaches it.
                dr = dt.NewRow();//List->new

                dr.SetField("ID", i);
                dr.SetField("Name", "xyz" + i);
                dr.SetField("Date",DateTime.Now);

                dt.Rows.Add(dr);
            }

            // Select filters with a string expression, and ElementAt(0) takes the first match or
            // throws if there is none. Adding an int to a string concatenates, so ID 5 prints as
            // 5xyz5.
            DataRow dr1 = dt.Select("ID>4").ElementAt(0);
            Console.WriteLine(dr1.Field<int>("ID")+dr1.Field<string>("Name"));

            // LINQ to DataSet applies the same filter with typed Field access, keeping IDs 5
            // through 9.
            var res = dt.AsEnumerable().Where(a=>a.Field<int>("ID")>4).ToList();

            res.ForEach(d =>
            {
                Console.WriteLine(d.Field<int>("ID") + ":" + d.Field<string>("Name")
                +" "+d.Field<DateTime>("Date"));
            });
        }

        static void Test9()
        {
            //创建列                
            DataTable dt = new DataTable();
            dt.Columns.Add(new DataColumn("ID", typeof(int)));
            dt.Columns.Add(new DataColumn("Name", typeof(string)));
            dt.Columns.Add(new DataColumn("Date", typeof(DateTime)));

            //行
            DataRow dr;

            List<DataRow> list = new List<DataRow>();

            for (int i = 0; i < 10; i++)
            {
                // The rows are never added to the table, but they still carry its columns, which
                // is all the timing loops read.
                dr = dt.NewRow();

                dr.SetField("ID", i);
                dr.SetField("Name", "xyz" + i);
                dr.SetField("Date", DateTime.Now);

                list.Add(dr);
            }
            // Each pass touches 10 rows, so each variant makes ten million calls to T.
            long count = 1000000;

            Stopwatch sw = new Stopwatch();
            sw.Start();
            for (int i = 0; i < count; i++)
            {
                foreach (DataRow item in list)
                {
                    // The indexer returns object, which is converted with ToString, while the
                    // second loop uses typed Field<string> plus a delegate call. The two timings
                    // therefore differ in more than loop style.
                    T(item["Name"].ToString());
                }
            }
            sw.Stop();
            Console.WriteLine(sw.Elapsed + " (foreach)");

            Stopwatch sw1 = new Stopwatch();
            sw1.Start();
            for (int i = 0; i < count; i++)
            {
                list.ForEach(d => T(d.Field<string>("Name")));
            }
            sw1.Stop();
            Console.WriteLine(sw1.Elapsed + " (ForEach)");
        }




        /// <summary>
        /// Has an empty body, so the loops measure only access and call cost.
        /// </summary>
        static void T(string name)
        {
        }

        public static void Test10()
        {
            List<int> list = new List<int>();

            list.AddRange(new int[] { 1, 5, 10, 20, 33 });

            // Only 10 and 20 are even, so each of the three outputs lists those two values,
            // separated by tabs.
            List<int> list1 = list.FindAll(i => i % 2 == 0);

            Console.Write("foreach:");
            foreach (int i in list1)
                Console.Write("{0}\t", i);

            Console.WriteLine();
            Console.Write("ForEach:");

            list.FindAll(i => i % 2 == 0).ForEach(i => Console.Write("{0}\t", i));

            Console.WriteLine();

            Console.Write("Action:");

            // Passing this named Action behaves the same as the inline lambda above.
            Action<int> a = i => { Console.Write("{0}\t", i); };

            list.FindAll(i => i % 2 == 0).ForEach(a);
        }

    }
}
