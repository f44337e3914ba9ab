/*
 * Tests the IO helpers: hex conversion both ways, a checksum over a fixed ASCII input, and
 * encoding detection from a byte-order mark, from zero bytes or from the first non-ASCII bytes.
 */
using System.Text;
using com.garvilin.Common.IO;
using Xunit;

namespace Tests {
    public class IOTests {
        [Fact]
        public void HexToBinaryAndBack() {
            // The input may mix upper and lower case, but BinaryToHex gives the digits back in
            // lower case.
            byte[] bytes = BinaryHelper.HexToBinary("0aFF10");
            Assert.Equal(new byte[] { 0x0a, 0xff, 0x10 }, bytes);
            Assert.Equal("0aff10", BinaryHelper.BinaryToHex(bytes));
        }

        [Fact]
        public void CrcOfCheckString() {
            byte[] data = Encoding.ASCII.GetBytes("123456789");
            var crc = new CRC();
            crc.input(data, data.Length);
            Assert.Equal(0x906E, crc.getCRC());
        }

        [Fact]
        public void DetectByByteOrderMarkZeroByteOrFirstNonAscii() {
            Assert.Equal(Encoding.Unicode, Detect(0xff, 0xfe, 0x41, 0x00));
            Assert.Equal(Encoding.BigEndianUnicode, Detect(0xfe, 0xff, 0x00, 0x41));
            Assert.Equal(Encoding.UTF8, Detect(0xef, 0xbb, 0xbf, 0x41));
            // With no byte-order mark, a zero first byte gives big-endian UTF-16 and a zero second
            // byte gives little-endian UTF-16.
            Assert.Equal(Encoding.BigEndianUnicode, Detect(0x00, 0x41));
            Assert.Equal(Encoding.Unicode, Detect(0x41, 0x00));
            Assert.Equal(Encoding.UTF8, Detect(0x41, 0x42, 0x43));
            Assert.Equal(Encoding.UTF8, Detect(0x41, 0xe3, 0x83, 0x86));
            // An empty buffer gives null rather than a default encoding.
            Assert.Null(EncodeDetector.Detect(new byte[0], 0));
        }

        [Fact]
        public void ShiftJisDetectedAfterInit() {
            // The Shift_JIS result is expected only after Common.Init has run.
            com.garvilin.Common.Common.Init();
            // "テスト" in Shift_JIS
            Encoding encoding = Detect(0x83, 0x65, 0x83, 0x58, 0x83, 0x67);
            Assert.Equal("shift_jis", encoding.WebName);
        }

        /// <summary>
        /// Passes the whole array length as the count to examine.
        /// </summary>
        static Encoding Detect(params byte[] bytes) {
            return EncodeDetector.Detect(bytes, bytes.Length);
        }
    }
}
