/*
 * Tests how TextEx applies a LocalizationTextHandler. Label builds an inactive object, adds the
 * TextEx, sets private fields through Scene.Set and only then activates it, so the handler is in
 * place when the component is enabled. Mesh rebuilds a two-character, half-transparent label and
 * returns its triangle stream for the outline test.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LabelPresetTests
{
    static TextEx Label(bool useLocalization, EFontSizeCN size, EFontColorCN color, EFontEffectCN outline)
    {
        GameObject go = new GameObject("Label");
        go.SetActive(false);
        TextEx label = go.AddComponent<TextEx>();
        LocalizationTextHandler handler = new LocalizationTextHandler { m_fontSize = size, m_fontColor = color, m_fontOutline = outline };
        Scene.Set(handler, "m_UseLocalization", useLocalization);
        Scene.Set(label, "m_LocalizationTextHandler", handler);
        go.SetActive(true);
        return label;
    }

    static List<UIVertex> Mesh(TextEx label)
    {
        // Alpha 0.5 becomes byte 128 in the vertex colour (0.5 × 255 = 127.5, rounded to even
        // 128), which the outline colour is scaled by.
        label.color = new Color(1f, 1f, 1f, 0.5f);
        label.text = "ab";
        VertexHelper vh = new VertexHelper();
        label.Rebuild(vh);
        List<UIVertex> vertices = new List<UIVertex>();
        vh.GetUIVertexStream(vertices);
        return vertices;
    }

    [Fact]
    public void PresetsSetSizeAndColourWhenTheLabelIsEnabled()
    {
        TextEx label = Label(true, EFontSizeCN._48号标题_警示语_询问语类文字, EFontColorCN.文字黄, EFontEffectCN.none);

        Assert.Equal(48, label.fontSize);
        Assert.Equal((Color)new Color32(234, 176, 16, 255), label.color);
    }

    [Fact]
    public void NoPresetOrLocalisationOffLeavesSizeAndColourAsTheyWere()
    {
        TextEx none = Label(true, EFontSizeCN.无, EFontColorCN.无, EFontEffectCN.none);
        TextEx off = Label(false, EFontSizeCN._48号标题_警示语_询问语类文字, EFontColorCN.文字黄, EFontEffectCN.none);

        foreach (TextEx label in new[] { none, off })
        {
            // Size 14 and white are Text's own defaults, so nothing was applied.
            Assert.Equal(14, label.fontSize);
            Assert.Equal(Color.white, label.color);
        }
    }

    [Fact]
    public void OutlineDrawsFourShiftedCopiesUnderTheText()
    {
        List<UIVertex> text = Mesh(Label(false, EFontSizeCN.无, EFontColorCN.无, EFontEffectCN.none));
        List<UIVertex> outlined = Mesh(Label(false, EFontSizeCN.无, EFontColorCN.无, EFontEffectCN.纯黑));

        // Two characters at six vertices (two triangles) each give 12.
        Assert.Equal(12, text.Count);
        Assert.Equal(5 * text.Count, outlined.Count);
        // The default EffectDistance is (1, -1); the default outline colour's alpha 128 is scaled
        // by the text's alpha 128.
        Vector2[] offsets = { new Vector2(1f, -1f), new Vector2(1f, 1f), new Vector2(-1f, -1f), new Vector2(-1f, 1f) };
        for (int copy = 0; copy < 4; copy++)
        {
            UIVertex first = outlined[copy * text.Count];
            Assert.Equal(new Vector3(offsets[copy].x, offsets[copy].y, 0f), first.position);
            // 128 × 128 / 255 = 64.25, giving alpha 64.
            Assert.Equal(new Color32(0, 0, 0, 64), first.color);
        }
        // The last 12 vertices are the unshifted text, so it is drawn after, and over, the four
        // copies.
        Assert.Equal(text, outlined.GetRange(4 * text.Count, text.Count));
    }

    [Fact]
    public void EffectDistanceIsClampedOnEachAxis()
    {
        LocalizationTextHandler handler = new LocalizationTextHandler();
        // Each axis is clamped on its own, as the expected value shows: 700 becomes 600 and -900
        // becomes -600.
        handler.EffectDistance = new Vector2(700f, -900f);
        Assert.Equal(new Vector2(600f, -600f), handler.EffectDistance);
    }
}
