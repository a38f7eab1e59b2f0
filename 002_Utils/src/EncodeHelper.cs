/*
 * Converts among strings, primitives, byte arrays and streams, and null string, byte-array or
 * stream input comes back as null. Strings are encoded with Encoding.Default on both directions,
 * and primitives go through BitConverter in the machine's byte order. The stream overloads chain:
 * GetString(Stream) reads the bytes and then decodes them, and GetStream(string) encodes and then
 * wraps the result in a MemoryStream.
 */
using System;
using System.IO;
using System.Text;

namespace Utils
{
    /// <summary>
    /// 编码转换帮助类
    /// </summary>
    public class EncodeHelper
    {
        #region <$用途:编码转换相关实例方法$>
        public static byte[] GetByte(string value)
        {
            if (value == null) return null;
            else return Encoding.Default.GetBytes(value);
        }
        public static byte[] GetByte(int value)
        {
            // Yields four bytes in machine order, so 1 is 01 00 00 00 on a little-endian host;
            // this has no tag byte and differs from Coding.GetBytes, which puts the high byte
            // first.
            return BitConverter.GetBytes(value);
        }
        public static byte[] GetByte(bool value)
        {
            // A single byte: 1 for true and 0 for false.
            return BitConverter.GetBytes(value);
        }
        public static byte[] GetByte(double value)
        {
            // Eight bytes holding the IEEE 754 double.
            return BitConverter.GetBytes(value);
        }
        public static byte[] GetByte(float value)
        {
            // Four bytes holding the IEEE 754 single.
            return BitConverter.GetBytes(value);
        }
        /// <summary>
        /// Reads from the current position until Length bytes are read or the stream ends. The
        /// stream is closed afterward, so the caller's stream is unusable. Length
        /// throws on streams that cannot seek.
        /// </summary>
        public static byte[] GetByte(Stream stream)
        {
            if (stream == null) return null;
            else
            {
                byte[] result = new byte[stream.Length];
                stream.ReadAtLeast(result, result.Length, false);
                stream.Close();
                stream.Dispose();
                return result;
            }
        }
        public static string GetString(byte[] value)
        {
            if (value == null) return null;
            else return Encoding.Default.GetString(value);
        }
        public static string GetString(Stream stream)
        {
            // Closes the caller's stream as a side effect.
            byte[] buffer = GetByte(stream);
            return GetString(buffer);
        }
        public static Stream GetStream(string value)
        {
            byte[] buffer = GetByte(value);
            return GetStream(buffer);
        }
        public static Stream GetStream(byte[] value)
        {
            if (value == null) return null;
            else return new MemoryStream(value);
        }
        #endregion
    }

}
