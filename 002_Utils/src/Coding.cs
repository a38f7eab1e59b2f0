/*
 * Encodes values as byte arrays whose first byte is a type tag. An int becomes five bytes: tag 0,
 * then its four bytes with the high byte first. A string becomes tag 1 followed by its UTF-8
 * bytes.
 */
using System;
using System.Text;

namespace Utils
{
    /// <summary>
    /// 编码类
    /// </summary>
    public class Coding
    {
        /// <summary>
        /// 把某个数据转化为其16进制格式编码（高位在前、低位在后）
        /// </summary>
        /// <param name="value">要转化的值</param>
        /// <returns>编码</returns>
        /// <remarks>注意编码的第一位为前缀，此时为0。含有前缀的编码共5位，其后4位为数据</remarks>
        public static byte[] GetBytes(int value)
        {
            // Example: 0x01020304 yields 00 01 02 03 04, and a negative value keeps its
            // two's-complement bits, so -1 yields 00 FF FF FF FF.
            byte n1 = (byte)((value >> 24) & 0xFF);
            byte n2 = (byte)((value >> 16) & 0xFF);
            byte n3 = (byte)((value >> 8) & 0xFF);
            byte n4 = (byte)(value & 0xFF);
            byte[] result = new byte[5];
            result[1] = n1;
            result[2] = n2;
            result[3] = n3;
            result[4] = n4;
            return result;
        }

        /// <summary>
        /// 把某个数据转化为其16进制格式编码
        /// </summary>
        /// <param name="value">要转化的值</param>
        /// <returns>编码</returns>
        /// <remarks>注意编码的第一位为类型标识，此时为1。其后的编码为字符串的UTF8字节</remarks>
        public static byte[] GetBytes(string value)
        {
            // Null and the empty string both encode to the lone tag byte 1, so a decoder cannot
            // tell them apart.
            if (value == null) return new byte[] { 1 };
            byte[] temp = Encoding.UTF8.GetBytes(value);
            byte[] result = new byte[temp.Length + 1];
            result[0] = 1;
            Array.Copy(temp, 0, result, 1, temp.Length);
            return result;
        }
    }
}
