/*
 * Mutable pair of double width and height, zero by default; unlike Rect, it holds no position.
 */
using System;

namespace  com.garvilin.Common.Primitive {
/// <summary>
/// サイズクラス
/// </summary>
public class Size {
    public double Width{
        get;
        set;
    }
    public double Height{
        get;
        set;
    }
    public Size() {
        Width= 0;
        Height= 0;
    }
    public Size( Double width,double height) {
        Width= width;
        Height= height;
    }
}
}
