/*
 * Mutable holder of font settings; a new Font has size 10.5, weight 0, italic and small caps off,
 * and a null Name until one is set.
 */
namespace  com.garvilin.Common.Primitive {
/// <summary>
/// フォント情報
/// </summary>
public class Font {
    public string Name {
        get;
        set;
    }
    public double FontSize {
        get;
        set;
    }
    public int Weight {
        get;
        set;
    }
    public bool IsItalic {
        get;
        set;
    }
    public bool IsSmallCaps {
        get;
        set;
    }
    public Font() {
        FontSize= 10.5;
        Weight= 0;
        IsItalic= false;
        IsSmallCaps= false;
    }
}
}
