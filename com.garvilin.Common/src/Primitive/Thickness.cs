/*
 * Four per-edge amounts; the constructor takes left, top, right, bottom, which differs from the
 * property order.
 */
using System;

namespace  com.garvilin.Common.Primitive {
/// <summary>
/// 厚みクラス
/// </summary>
public class Thickness {
    public double	Left	{get;set;}
    public double	Right	{get;set;}
    public double	Top		{get;set;}
    public double	Bottom	{get;set;}

    public Thickness( Double left,double top,double right,double bottom) {
        Left= left;
        Right= right;
        Top= top;
        Bottom= bottom;
    }
}
}
