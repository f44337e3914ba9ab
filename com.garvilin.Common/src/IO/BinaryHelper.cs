/*
 * Converts between byte arrays and lowercase hexadecimal text at two digits per byte, so
 * BinaryToHex output can be read back by HexToBinary.
 */
using System;
using System.Text;

namespace com.garvilin.Common.IO {
    public class BinaryHelper
    {
        // hexをバイナリに変換する。
        public static Byte[] HexToBinary( string hex)
        {
            // Integer division drops an odd trailing digit, so "abc" gives one byte, 0xab.
            Byte[]	b= new byte[hex.Length/2];
            hex= hex.ToLower();
            for ( int i= 0;i < b.Length;i++) {
                int	c1= hex[i*2    ];
                int	c2= hex[i*2 + 1];
                // Lowercasing first sends 'A' to 'F' through the 'a' branch; for example '7' gives
                // 7 and 'c' gives 12, so "7c" becomes 0x7c.
                c1= c1 >= 'a' ? c1 - 'a' + 10 : c1 - '0';
                c2= c2 >= 'a' ? c2 - 'a' + 10 : c2 - '0';
                b[i]= (Byte)( (c1 << 4) | c2);
            }
            return b;
        }
        // バイナリをhexに変換する。
        public static string BinaryToHex( byte[] binary)
        {
            StringBuilder	s= new StringBuilder();
            foreach( byte b in binary) {
                s.AppendFormat("{0:x2}",b);
            }
            return s.ToString();
        }
    }
}
