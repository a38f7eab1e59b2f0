using System;
using System.IO;
using System.Xml.Serialization;

namespace Utils
{
    /// <summary>
    /// Reads objects from XML files through XmlSerializer.
    /// </summary>
    public class SerializerHelper
    {
        /// <summary>
        /// Deserializes the file as the given type; a missing file, or content that is not that
        /// type, gives null.
        /// </summary>
        public static object ReadObject(string fileName, Type type)
        {
            if (!File.Exists(fileName))
            {
                return null;
            }
            using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                try
                {
                    return new XmlSerializer(type).Deserialize(fs);
                }
                catch (InvalidOperationException)
                {
                    return null;
                }
            }
        }
    }
}
