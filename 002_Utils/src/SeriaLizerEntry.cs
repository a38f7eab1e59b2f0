/*
 * A generic holder that exposes a List of T through a property; the list stays null until it is
 * assigned.
 */
using System.Collections.Generic;

namespace Utils
{
    public class SeriaLizerEntry<T>
    {
        private List<T> entryList;
        public List<T> EntryList
        {
            get { return entryList; }
            set { entryList = value; }
        }

    }
}
