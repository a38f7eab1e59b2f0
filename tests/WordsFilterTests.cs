/*
 * Checks the word filter end to end, by running its program's entry point in a temporary working
 * folder, and directly on WordSearch rules and IOHelper.Read.
 */
using System.IO;
using WordsFilter;
using Xunit;

namespace Tests
{
    /// <summary>
    /// In the Console collection because it swaps Console streams and the process-wide current
    /// directory.
    /// </summary>
    [Collection("Console")]
    public class WordsFilterTests
    {
        [Fact]
        public void ProgramMasksContentFromWorkingFolderAndPrintsTiming()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "words.txt"), "bad\r\n笨蛋\r\n");
            File.WriteAllText(Path.Combine(dir, "content.txt"), "a bad day, 笨蛋!");
            string oldDir = Directory.GetCurrentDirectory();
            // The program finds words.txt and content.txt in the current directory; the finally
            // block restores it and deletes the folder even on failure.
            Directory.SetCurrentDirectory(dir);
            try
            {
                string[] lines = ConsoleCapture.Lines(() =>
                    typeof(WordSearch).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] }));
                Assert.Equal(2, lines.Length);
                // Each matched character becomes one star: three for "bad", two for the
                // two-character word.
                Assert.Equal("a *** day, **!", lines[0]);
                Assert.Matches(@"^用时\(毫秒\): \d+ Milliseconds \(GCs=\d+\)$", lines[1]);
            }
            finally
            {
                Directory.SetCurrentDirectory(oldDir);
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void FilterRules()
        {
            // The first listed word wins over a longer one, a partial match stays, and empty
            // entries between separators are skipped.
            Assert.Equal("**c", new WordSearch("ab|abc").Filter("abc"));
            Assert.Equal("x ab", new WordSearch("abc").Filter("x ab"));
            Assert.Equal("*-**", new WordSearch("||a||bc|").Filter("a-bc"));
            Assert.Equal("text", new WordSearch("").Filter("text"));
            Assert.Equal("", new WordSearch("a").Filter(""));
        }

        [Fact]
        public void ReadGivesNullForMissingFileOrBlankName()
        {
            Assert.Null(IOHelper.Read(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())));
            Assert.Null(IOHelper.Read(" "));
        }
    }
}
