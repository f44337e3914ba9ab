/*
 * Rectangle stored by its four edges rather than an origin and size, with Width and Height
 * computed on each read.
 */
using System;

namespace  com.garvilin.Common.Primitive {
/// <summary>
/// 矩形クラス
/// </summary>
public class Rect {
    public double	Left	{get;set;}
    public double	Top		{get;set;}
    public double	Right	{get;set;}
    public double	Bottom	{get;set;}
    public Rect() {
        Left= 0;
        Top= 0;
        Right= 0;
        Bottom= 0;
    }
    public Rect( Double left,double top,double right,double bottom) {
        Left= left;
        Top= top;
        Right= right;
        Bottom= bottom;
    }

    /// <summary>
    /// The result is not clamped: Left 8 and Right 5 give a Width of -3.
    /// </summary>
    public double Width {
        get {
            return Right - Left;
        }
    }
    public double Height {
        get {
            return Bottom - Top;
        }
    }
}
}
