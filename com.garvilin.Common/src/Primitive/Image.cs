namespace com.garvilin.Common.Primitive {
/// <summary>
/// 画像クラス
/// </summary>
public class Image
{
    /// <summary>
    /// Has no members; only the type itself is passed around.
    /// </summary>
    public Image()
    {
    }
}
}
