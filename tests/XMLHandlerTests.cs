/*
 * Writes a small XML file of DataItem records to a temporary folder, reads it back through
 * XMLHandler, and checks the lookups and the null results for a foreign or missing file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Utils;
using Xunit;

namespace Tests
{
    public class XMLHandlerTests
    {
        [Fact]
        public void LoadsAndSearchesRecordsOfXmlFile()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, "items.xml");
            // The second Name has surrounding spaces, which GetALL keeps as read.
            File.WriteAllText(file, "<?xml version=\"1.0\"?>\n<SeriaLizerEntryOfDataItem><EntryList>"
                + "<DataItem><Name>al</Name><ID>1</ID><Birthday>2000-01-02T00:00:00</Birthday></DataItem>"
                + "<DataItem><Name> bob </Name><ID>2</ID><Birthday>1999-12-31T00:00:00</Birthday></DataItem>"
                + "</EntryList></SeriaLizerEntryOfDataItem>");
            string other = Path.Combine(dir, "other.xml");
            File.WriteAllText(other, "<Other />");
            try
            {
                IList<DataItem> all = XMLHandler<DataItem>.GetALL(file);
                Assert.Equal(new[] { "al", " bob " }, all.Select(i => i.Name));
                Assert.Equal(new[] { 1, 2 }, all.Select(i => i.ID));
                Assert.Equal(new DateTime(2000, 1, 2), all[0].Birthday);

                // The property name matches regardless of case, and "bob" still finds the value
                // stored as " bob ".
                Assert.Equal(2, XMLHandler<DataItem>.GetSingleNodeByName(file, "NAME", "bob").ID);
                Assert.Null(XMLHandler<DataItem>.GetSingleNodeByName(file, "Name", "cid"));
                // An unsupported property name, here Age, throws NotSupportedException rather than
                // returning null.
                Assert.Throws<NotSupportedException>(
                    () => XMLHandler<DataItem>.GetSingleNodeByName(file, "Age", "1"));

                // A file with a different root element, and a missing file, both give null.
                Assert.Null(XMLHandler<DataItem>.GetALL(other));
                Assert.Null(XMLHandler<DataItem>.GetALL(Path.Combine(dir, "missing.xml")));
                Assert.Null(XMLHandler<DataItem>.GetSingleNodeByName(Path.Combine(dir, "missing.xml"), "Name", "al"));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
