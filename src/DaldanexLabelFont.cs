/*
 * Holds three static lookup tables of preset text styles (text colors, outline or effect colors,
 * and font sizes), each keyed by an enum value and filled once in the static constructor of
 * DaldanexLabelFont. DefaultColor carries either one solid color or a top/bottom gradient pair,
 * and its two subclasses add the enum key used by the color and effect tables. DefaultSize pairs a
 * size key with an integer size. Callers read entries through the three Get methods, which scan
 * the lists and return null when no entry has the requested key.
 */
using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// Each instance uses exactly one of two color modes. The constructor chosen sets isGradient and
/// fills the unused color slot or slots with white.
/// </summary>
public class DefaultColor
{
    public DefaultColor(string n, Color c)
    {
        this.name = n;
        this.color = c;
        this.isGradient = false;
        this.topColor = Color.white;
        this.bottomColor = Color.white;
    }

    /// <summary>
    /// In gradient form, color is forced to white and isGradient to true. Readers must check
    /// isGradient before choosing between color and the top/bottom pair.
    /// </summary>
    public DefaultColor(string n, Color top_Color, Color bottom_Color)
    {
        this.name = n;
        this.color = Color.white;
        this.isGradient = true;
        this.topColor = top_Color;
        this.bottomColor = bottom_Color;
    }
    public string name;
    public Color color;

    public bool isGradient = false;
    public Color topColor;
    public Color bottomColor;
}

/// <summary>
/// Entry for the main text-color table; colorType is the key that GetFontColor matches on.
/// </summary>
public class DefaultColorFont : DefaultColor
{
    public DefaultColorFont(EFontColor t, string n, Color c)
        : base(n, c)
    {
        this.colorType = t;
    }

    public DefaultColorFont(EFontColor t, string n, Color top_Color, Color bottom_Color)
        : base(n, top_Color, bottom_Color)
    {
        this.colorType = t;
    }

    public EFontColor colorType;
}

/// <summary>
/// Entry for the outline or effect color table, keyed by an EFontEffect value that GetEffectColor
/// matches on.
/// </summary>
public class DefaultColorFontEffect : DefaultColor
{
    public DefaultColorFontEffect(EFontEffect t, string n, Color c)
        : base(n, c)
    {
        this.colorType = t;
    }

    public DefaultColorFontEffect(EFontEffect t, string n, Color top_Color, Color bottom_Color)
        : base(n, top_Color, bottom_Color)
    {
        this.colorType = t;
    }

    public EFontEffect colorType;
}

/// <summary>
/// Passes its header string straight to HeaderAttribute and adds no behaviour of its own.
/// </summary>
public class EnumLabelAttribute : HeaderAttribute
{
    public EnumLabelAttribute(string header)
        : base(header)
    {
    }
}

/// <summary>
/// Entry for the size table. The integer size is what LocalizationTextHandler writes to
/// Text.fontSize, and name is a label.
/// </summary>
public class DefaultSize
{
    public DefaultSize(EFontSize sizeType, string n, int s)
    {
        this.sizeType = sizeType;
        this.name = n;
        this.size = s;
    }

    public EFontSize sizeType;
    public string name;
    public int size;
}

public class DaldanexLabelFont
{
    /// <summary>
    /// The static constructor runs before any static member is first used, so the Get methods never
    /// see these lists unset.
    /// </summary>
    public static List<DefaultColorFont> FontColorArr;
    public static List<DefaultColorFontEffect> FontEffectArr;
    public static List<DefaultSize> FontSizeArr;

    /// <summary>
    /// Runs a linear scan with List.Find and returns the first entry whose key matches, or null if
    /// none does, so callers must null-check. If a key appeared twice, the later entry could never
    /// be found.
    /// </summary>
    public static DefaultColorFont GetFontColor(EFontColor c)
    {
        return FontColorArr.Find(delegate(DefaultColorFont x)
        {
            return x.colorType == c;
        });
    }

    public static DefaultColorFontEffect GetEffectColor(EFontEffect c)
    {
        return FontEffectArr.Find(delegate(DefaultColorFontEffect x)
        {
            return x.colorType == c;
        });
    }

    /// <summary>
    /// Same lookup for sizes; for example, GetFontSize(EFontSize.size_42) finds the entry holding
    /// 42.
    /// </summary>
    public static DefaultSize GetFontSize(EFontSize sizeType)
    {
        return FontSizeArr.Find(delegate(DefaultSize x)
        {
            return x.sizeType == sizeType;
        });
    }

    /// <summary>
    /// Builds the tables in a fixed order. Only the solid-color constructors are used here, so
    /// every entry has isGradient false. Color32 channels are bytes that convert to Color by
    /// dividing by 255, e.g. (255,144,1,255) becomes roughly (1, 0.565, 0.004, 1).
    /// </summary>
    static DaldanexLabelFont()
    {
        List<DefaultColorFont> colorList = new List<DefaultColorFont>();
        colorList.Add(new DefaultColorFont(EFontColor.c1, "白", Color.white));
        colorList.Add(new DefaultColorFont(EFontColor.c2, "黑", new Color32(78, 76, 74, 255)));
        colorList.Add(new DefaultColorFont(EFontColor.c3, "灰", new Color32(105, 105, 105, 255)));
        colorList.Add(new DefaultColorFont(EFontColor.c4, "橙", new Color32(255, 144, 1, 255)));
        colorList.Add(new DefaultColorFont(EFontColor.c5, "文字浅黄", new Color32(255, 236, 185, 255)));
        colorList.Add(new DefaultColorFont(EFontColor.c6, "文字黄", new Color32(234, 176, 16, 255)));
        colorList.Add(new DefaultColorFont(EFontColor.c7, "文字蓝", new Color32(110, 178, 223, 255)));
        colorList.Add(new DefaultColorFont(EFontColor.c8, "文字绿", new Color32(72, 217, 34, 255)));
        colorList.Add(new DefaultColorFont(EFontColor.c9, "文字红", new Color32(233, 33, 20, 255)));
        colorList.Add(new DefaultColorFont(EFontColor.c10, "粉绿", new Color32(113, 255, 70, 255)));
        colorList.Add(new DefaultColorFont(EFontColor.c11, "粉紫", new Color32(255, 156, 238, 255)));
        colorList.Add(new DefaultColorFont(EFontColor.c12, "粉褐", new Color32(237, 168, 88, 255)));
        colorList.Add(new DefaultColorFont(EFontColor.c13, "粉红", new Color32(255, 126, 126, 255)));
        colorList.Add(new DefaultColorFont(EFontColor.c14, "粉黄", new Color32(254, 222, 97, 255)));


        FontColorArr = colorList;

        List<DefaultColorFontEffect> effectList = new List<DefaultColorFontEffect>();
        effectList.Add(new DefaultColorFontEffect(EFontEffect.c26, "默认棕灰", new Color32(62, 46, 29, 255)));
        effectList.Add(new DefaultColorFontEffect(EFontEffect.c27, "纯黑", Color.black));
        effectList.Add(new DefaultColorFontEffect(EFontEffect.c28, "纯白", Color.white));
        effectList.Add(new DefaultColorFontEffect(EFontEffect.c29, "警告红", new Color32(137, 0, 0, 255)));
        effectList.Add(new DefaultColorFontEffect(EFontEffect.c30, "提示褐", new Color32(82, 52, 22, 255)));
        effectList.Add(new DefaultColorFontEffect(EFontEffect.c31, "增益绿", new Color32(12, 87, 12, 255)));
        effectList.Add(new DefaultColorFontEffect(EFontEffect.c32, "魔幻紫", new Color32(88, 16, 89, 255)));
        effectList.Add(new DefaultColorFontEffect(EFontEffect.c33, "减益蓝", new Color32(42, 71, 97, 255)));
        effectList.Add(new DefaultColorFontEffect(EFontEffect.c34, "无", Color.white));
        effectList.Add(new DefaultColorFontEffect(EFontEffect.c35, "名次黄边框", new Color32(67, 19, 8, 255)));
        effectList.Add(new DefaultColorFontEffect(EFontEffect.c36, "名次橙边框", new Color32(75, 22, 5, 255)));
        effectList.Add(new DefaultColorFontEffect(EFontEffect.c37, "胜利结算金边框", new Color32(0, 0, 0, 255)));
        effectList.Add(new DefaultColorFontEffect(EFontEffect.c38, "失败结算灰边框",
                                new Color32(17, 17, 17, 255)));


        FontEffectArr = effectList;

        // Sizes are whole numbers, and the integer in each entry is the value that ends up in
        // Text.fontSize.
        List<DefaultSize> sizeList = new List<DefaultSize>();
        sizeList.Add(new DefaultSize(EFontSize.size_32, "32号最小字号", 32));
        sizeList.Add(new DefaultSize(EFontSize.size_36, "36号数量、数值、数字类文字", 36));
        sizeList.Add(new DefaultSize(EFontSize.size_42, "42号常规、控件、名称类文字", 42));

        sizeList.Add(new DefaultSize(EFontSize.size_48, "48号标题、警示语、询问语类文字", 48));
        sizeList.Add(new DefaultSize(EFontSize.size_56, "56号大标题、大名称、大警示语类文字", 56));
        sizeList.Add(new DefaultSize(EFontSize.size_80, "80号超大标题", 80));
        sizeList.Add(new DefaultSize(EFontSize.size_120, "120号超超大标题", 120));
        sizeList.Add(new DefaultSize(EFontSize.size_160, "160号最大字号", 160));

        FontSizeArr = sizeList;
    }

}
