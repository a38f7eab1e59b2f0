/*
 * Reads a whole text file into a string, returning null when the name is null, blank or names no
 * existing file, so callers must handle a null result.
 */
using System;
using System.IO;

namespace WordsFilter
{
    public class IOHelper
    {
        private static bool Exists(string fileName)
        {
            if ((fileName != null) && (fileName.Trim() != ""))
            {
                if (File.Exists(fileName))
                {
                    return true;
                }
                    
            }
            return false;
        }

        public static string Read(string fileName)
        {
            if (!Exists(fileName))
            {
                return null;
            }
            // FileShare.ReadWrite lets the read succeed while another process has the file open
            // for writing.
            using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                return new StreamReader(fs).ReadToEnd();
            }
        }
    }
}
