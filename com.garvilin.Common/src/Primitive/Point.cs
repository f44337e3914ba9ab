/*
 * Mutable position with double coordinates; the parameterless constructor places it at the origin.
 */
using System;

namespace  com.garvilin.Common.Primitive {
/// <summary>
/// 位置クラス
/// </summary>
public class Point {
    public double X {
        get;
        set;
    }
    public double Y {
        get;
        set;
    }
    public Point() {
        X= 0;
        Y= 0;
    }
    public Point( Double x,double y) {
        X= x;
        Y= y;
    }
}
}
