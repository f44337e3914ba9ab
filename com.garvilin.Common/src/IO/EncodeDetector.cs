/*
 * Guesses a text encoding from raw bytes: a leading marker byte decides first, otherwise the first
 * zero byte or first non-ASCII byte decides, and pure ASCII falls back to UTF-8.
 */
using System;
using System.Text;

namespace com.garvilin.Common.IO {
    public class EncodeDetector
    {
        // バイナリのエンコードを判定する。
        public static Encoding Detect( Byte[] text,int length)
        {
            // Empty input gives null instead of an encoding.
            if( length == 0){
                return null;
            }
            int	magic= text[0];
            if(magic == 0xff){
                return Encoding.Unicode;
            }else if(magic == 0xfe){
                return Encoding.BigEndianUnicode;
            }else if(magic == 0xef){
                return Encoding.UTF8;
            }
            for (int i = 0; i < length; ++i) {
                int chr = text[i];
                if (chr == 0) {
                    // A zero at an even offset is read as the high byte of big-endian UTF-16, such
                    // as 'A' stored as 00 41; at an odd offset it is read as little-endian.
                    if (i % 2 == 0) {
                        return Encoding.BigEndianUnicode;
                    }
                    return Encoding.Unicode;
                }
                if (chr >= 0x01 && chr <= 0x7f){
                    continue;
                }
                // Only the first high byte decides: 0x80 to 0x9f picks Shift_JIS, and 0xa0 to 0xff
                // picks UTF-8.
                if (chr >= 0x80 && chr <= 0x9f) {
                    return Encoding.GetEncoding("Shift_JIS");
                }
                return Encoding.UTF8;
            }
            return Encoding.UTF8;
        }
    }
}
