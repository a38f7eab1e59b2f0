/*
 * A plain data record that holds a name, a numeric ID and a birthday.
 */
using System;

namespace Utils
{
    public class DataItem
    {
        public string Name { get; set; }
        public int ID { get; set; }
        public DateTime Birthday { get; set; }
    }
}
