namespace  com.garvilin.Common.Primitive {
/// <summary>
/// 文字の方向
/// </summary>
public enum Direction {
    LeftToRight,
    RightToLeft,
}
}
