using System;
using System.Collections.Generic;
using Utils;

namespace Example
{
    /// <summary>
    /// Calls the Utils library as a user would: a sort by property, then a record as JSON.
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            List<DataItem> l = new List<DataItem>
            {
                new DataItem { Name = "bob", ID = 2 },
                new DataItem { Name = "Cid", ID = 3 },
                new DataItem { Name = "al", ID = 1 }
            };
            l.Sort(new Reverser<DataItem>(typeof(DataItem), "Name", ReverserInfo.Direction.DESC));
            foreach (DataItem item in l)
            {
                Console.WriteLine(item.Name);
            }
            new JsonHandler().Test2();
        }
    }
}
