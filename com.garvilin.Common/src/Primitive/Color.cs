using System;
using System.Text.RegularExpressions;

namespace  com.garvilin.Common.Primitive {
/// <summary>
/// 色クラス
/// </summary>
public class Color {
    /// <summary>
    /// Takes the first six adjacent hex digits anywhere in the text, so "#FF8000" also
    /// matches and the '#' is skipped.
    /// </summary>
    static Regex	_re= new Regex(@"(?<R>[0-9A-Fa-f][0-9A-Fa-f])(?<G>[0-9A-Fa-f][0-9A-Fa-f])(?<B>[0-9A-Fa-f][0-9A-Fa-f])");

    public byte R {
        get;
        set;
    }
    public byte G {
        get;
        set;
    }
    public byte B {
        get;
        set;
    }
    public Color(Color other) {
        R= other.R;
        G= other.G;
        B= other.B;
    }
    public Color( byte r,byte g,byte b) {
        R= r;
        G= g;
        B= b;
    }
    /// <summary>
    /// 文字列で初期化する
    /// </summary>
    /// <param name="color">色を表現する文字列</param>
    public Color(string color) {
        Match	match= _re.Match( color);
        // Without a match the color stays 0,0,0. Example: "FF8000" gives R 255, G 128, B 0.
        if( match.Success){
            R= (byte)(Convert.ToInt32( match.Groups["R"].Value,16));
            G= (byte)(Convert.ToInt32( match.Groups["G"].Value,16));
            B= (byte)(Convert.ToInt32( match.Groups["B"].Value,16));
        }
    }
    public override string ToString(){
        // Uppercase with no '#', so the string constructor reads it back.
        return string.Format("{0:X2}{1:X2}{2:X2}",R,G,B);
    }
}
}
