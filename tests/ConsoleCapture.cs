using System;
using System.IO;

namespace Tests
{
    /// <summary>
    /// Runs code with Console.Out captured and Console.In empty, then restores both.
    /// </summary>
    public static class ConsoleCapture
    {
        /// <summary>
        /// The lines the action printed; a final line break ends the last line.
        /// </summary>
        public static string[] Lines(Action action)
        {
            TextWriter oldOut = Console.Out;
            TextReader oldIn = Console.In;
            StringWriter sw = new StringWriter();
            Console.SetOut(sw);
            Console.SetIn(new StringReader(""));
            try
            {
                action();
            }
            finally
            {
                Console.SetOut(oldOut);
                Console.SetIn(oldIn);
            }
            string text = sw.ToString();
            if (text.EndsWith(Environment.NewLine))
            {
                text = text.Substring(0, text.Length - Environment.NewLine.Length);
            }
            return text.Split(Environment.NewLine);
        }
    }
}
