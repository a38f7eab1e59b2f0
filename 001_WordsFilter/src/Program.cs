using System;

namespace WordsFilter
{
    class Program
    {
        static void Main(string[] args)
        {
            using (OperationTimer ot = new OperationTimer("用时(毫秒):"))
            {
                string str = IOHelper.Read("words.txt");
                // Each CRLF line break becomes the '|' separator that WordSearch splits on, so one
                // banned word per line; a word that itself contains '|' is split in two. A missing
                // words.txt stays null, which WordSearch takes as no banned words.
                str = str?.Replace("\r\n", "|");
                WordSearch ws = new WordSearch(str);
                string input = IOHelper.Read("content.txt");
                string output = ws.Filter(input);
                Console.WriteLine(output);
            }
            Console.Read();
        }
    }
}
