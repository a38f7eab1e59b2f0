/*
 * Checks that Reverser sorts a list by a property named at run time, whether the item type comes
 * from a Type, a full class name or a sample instance, and that an unknown class name fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Utils;
using Xunit;

namespace Tests
{
    public class ReverserTests
    {
        [Fact]
        public void SortsByNamedPropertyFromTypeClassNameOrInstance()
        {
            List<DataItem> l = new List<DataItem>
            {
                new DataItem { Name = "bob", ID = 2 },
                new DataItem { Name = "Cid", ID = 3 },
                new DataItem { Name = "al", ID = 1 }
            };
            // Descending by Name gives Cid, bob, al, so the comparison is not ordinal: ordinally
            // "Cid" sorts before "al", and descending would give bob, al, Cid.
            l.Sort(new Reverser<DataItem>(typeof(DataItem), "Name", ReverserInfo.Direction.DESC));
            Assert.Equal(new[] { "Cid", "bob", "al" }, l.Select(i => i.Name));
            l.Sort(new Reverser<DataItem>(typeof(DataItem), "ID", ReverserInfo.Direction.ASC));
            Assert.Equal(new[] { 1, 2, 3 }, l.Select(i => i.ID));
            l.Sort(new Reverser<DataItem>("Utils.DataItem", "ID", ReverserInfo.Direction.DESC));
            Assert.Equal(new[] { 3, 2, 1 }, l.Select(i => i.ID));
            l.Sort(new Reverser<DataItem>(l[0], "ID", ReverserInfo.Direction.ASC));
            Assert.Equal(new[] { 1, 2, 3 }, l.Select(i => i.ID));

            // Assert.Throws wants exactly System.Exception, not a subclass, and the message has to
            // name the missing class.
            Exception e = Assert.Throws<Exception>(
                () => new Reverser<DataItem>("Utils.NoSuchItem", "ID", ReverserInfo.Direction.ASC));
            Assert.Contains("Utils.NoSuchItem", e.Message);
        }
    }
}
