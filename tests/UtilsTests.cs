/*
 * Drives the small Utils helpers and samples, mostly by capturing what they print through
 * ConsoleCapture and comparing it line by line.
 */
using System;
using System.IO;
using System.Net;
using Utils;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Tests in the Console collection never run in parallel with each other, which matters because
    /// ConsoleCapture swaps the process-wide Console streams.
    /// </summary>
    [Collection("Console")]
    public class UtilsTests
    {
        [Fact]
        public void CodingGetBytesPrefixesIntAndString()
        {
            // One tag byte, 0 for an int, then the value big-endian; -2 in two's complement is FF
            // FF FF FE.
            Assert.Equal(new byte[] { 0, 0x0A, 0x0B, 0x0C, 0x0D }, Coding.GetBytes(0x0A0B0C0D));
            Assert.Equal(new byte[] { 0, 0xFF, 0xFF, 0xFF, 0xFE }, Coding.GetBytes(-2));
            // Strings take tag 1 and UTF-8 bytes: 'A' is 0x41 and 'é' the two bytes C3 A9; a null
            // string gives the bare tag.
            Assert.Equal(new byte[] { 1, 0x41, 0xC3, 0xA9 }, Coding.GetBytes("Aé"));
            Assert.Equal(new byte[] { 1 }, Coding.GetBytes((string)null));
        }

        [Fact]
        public void EncodeHelperRoundTripsThroughStreamAndClosesIt()
        {
            Stream stream = EncodeHelper.GetStream("héllo 你好");
            Assert.Equal("héllo 你好", EncodeHelper.GetString(stream));
            // GetString leaves the stream closed.
            Assert.False(stream.CanRead);
            // GetByte matches BitConverter, so its byte order follows the machine's.
            Assert.Equal(BitConverter.GetBytes(258), EncodeHelper.GetByte(258));
            Assert.Null(EncodeHelper.GetStream((string)null));
        }

        [Fact]
        public void DictionaryHelperKeepsFirstValueAndRemovesByValue()
        {
            DictionaryHelper<string> d = new DictionaryHelper<string>();
            d.AddItem("a", "x");
            // A second AddItem on an existing key is ignored, so "a" keeps "x".
            d.AddItem("a", "y");
            d.AddItem("b", "x");
            d.AddItem("c", "z");
            Assert.Equal("x", d.GetValue("a"));
            // SetValue on an absent key adds nothing, so only a, b and c remain.
            d.SetValue("d", "w");
            Assert.Equal(3, d.Count);
            // Every key holding "x" goes, both a and b, and a missing key then reads as null
            // instead of throwing.
            d.RemoveByVal("x");
            Assert.Equal(new[] { "c" }, d.GetKeys());
            Assert.Null(d.GetValue("a"));
        }

        [Fact]
        public void HashSamplesPrintTheirCollections()
        {
            Assert.Equal(new[] { "1", "2", "3", "4", "5" }, ConsoleCapture.Lines(Hash.HashSetTest));
            Assert.Equal(new[] { "5", "4", "3", "2", "1" }, ConsoleCapture.Lines(Hash.StackTest));
            Assert.Equal(new[] { "6", "5", "4", "3", "2", "1" }, ConsoleCapture.Lines(Hash.StackTest1));
            Assert.Equal(new[] { "1", "2", "3", "4", "5", "2", "3", "4", "5" }, ConsoleCapture.Lines(Hash.QueueTest));
        }

        [Fact]
        public void JsonHandlerPrintsTextAndRecordAsJson()
        {
            JsonHandler handler = new JsonHandler();
            // Lines drops only one final line break, so the trailing empty entry shows Test1's
            // output ends in two.
            Assert.Equal(new[] { "1223456", "" }, ConsoleCapture.Lines(handler.Test1));
            string json = Assert.Single(ConsoleCapture.Lines(handler.Test2));
            Assert.Contains("\"Name\":\"testuser\"", json);
            Assert.Contains("\"ID\":2", json);
            Assert.Matches("\"Birthday\":\"\\d{4}-\\d{2}-\\d{2}T\\d{2}:\\d{2}:\\d{2}", json);
        }

        [Fact]
        public void IPHelperGivesAnAddress()
        {
            // The result depends on the host's network, so only the format of the address is
            // checked.
            Assert.True(IPAddress.TryParse(IPHelper.GetIP(), out _));
        }

        [Fact]
        public void LambdaSamplesPrintTheirResults()
        {
            Assert.Equal(new[] { "25" }, ConsoleCapture.Lines(LambdaTest.Test1));
            Assert.Equal(new[] { "1 , 2 , 4 , 5 , 6 , ", "1 , 2 , 4 , 5 , 6 , 11 , 12 , 13 , 14 , 15 , " },
                ConsoleCapture.Lines(LambdaTest.Test5));
            string[] columns = ConsoleCapture.Lines(LambdaTest.Test7);
            Assert.Equal(5, columns.Length);
            Assert.Equal("低|举|疑|床", columns[0]);
            string[] rows = ConsoleCapture.Lines(LambdaTest.Test8);
            Assert.Equal(6, rows.Length);
            Assert.Equal("5xyz5", rows[0]);
            Assert.StartsWith("5:xyz5 ", rows[1]);
            Assert.StartsWith("9:xyz9 ", rows[5]);
            Assert.Equal(new[] { "foreach:10\t20\t", "ForEach:10\t20\t", "Action:10\t20\t" },
                ConsoleCapture.Lines(LambdaTest.Test10));
        }

        [Fact]
        public void RationalConvertsToAndFromInt()
        {
            // int converts to Rational and back with no cast.
            Rational r = 42;
            int back = r;
            Assert.Equal(42, back);
            // 65 passed through Rational and cast to char comes out as 'A'.
            Assert.Equal('A', (char)(Rational)65);
        }
    }
}
