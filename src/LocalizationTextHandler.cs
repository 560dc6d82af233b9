/*
 * Applies a preset size, color and outline color from DaldanexLabelFont to a Text, and draws an
 * outline by adding four offset copies of the text's vertices. UpdateText must run before mesh
 * generation, because PopulateMesh reads the effect color that UpdateText sets. TextEx calls
 * UpdateText in OnEnable and calls PopulateMesh after the base mesh is built. The inspector fields
 * and the outline distance are serialized along with the owning TextEx.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

[System.Serializable]
public class LocalizationTextHandler
{

    /// <summary>
    /// Each axis of EffectDistance is clamped to the range -600 to 600 when set through the
    /// property.
    /// </summary>
    private const float kMaxEffectDistance = 600f;
    //文本
    Text txt_Target;

    //中文特有设置字段
    [SerializeField]
    bool m_UseLocalization;
    [SerializeField]
    public EFontColorCN m_fontColor;
    [SerializeField]
    public EFontEffectCN m_fontOutline;
    [SerializeField]
    public EFontSizeCN m_fontSize;
    [SerializeField]
    private Color m_EffectColor = new Color(0f, 0f, 0f, 0.5f);
    [SerializeField]
    private Vector2 m_OutlineDistance = new Vector2(1f, -1f);

    public void UpdateText(Text target)
    {

        //根据设置对文本重新设置颜色等
        txt_Target = target;
        // The target is stored even when presets are off. PopulateMesh still draws an outline with
        // the serialized effect color as long as m_fontOutline is not none.
        if (m_UseLocalization == false) return;

        // The CN enums are cast by numeric value to the table enums, so their underlying values
        // must line up. A value with no table entry gives null, and that setting is left alone.
        DefaultColorFont fontColor =
            DaldanexLabelFont.GetFontColor(
            (EFontColor)m_fontColor);
        DefaultColorFontEffect outlineColor =
            DaldanexLabelFont.GetEffectColor(
            (EFontEffect)m_fontOutline);
        DefaultSize fontSize =
            DaldanexLabelFont.GetFontSize(
            (EFontSize)m_fontSize);

        if (fontSize != null)
        {
            txt_Target.fontSize = fontSize.size;
        }

        if (fontColor != null)
        {
            txt_Target.color = fontColor.color;
        }

        if (outlineColor != null)
        {
            // This replaces the serialized effect color, alpha included, with the table entry's
            // color.
            this.m_EffectColor = outlineColor.color;
        }
    }

    public bool UseOutline { get { return !(m_fontOutline == EFontEffectCN.none); } }
    public Vector2 EffectDistance
    {
        get
        {
            return m_OutlineDistance;
        }

        set
        {
            // Example: setting (700, -650) stores (600, -600). A value written straight into the
            // serialized field does not pass through this clamp.
            if (value.x > kMaxEffectDistance)
                value.x = kMaxEffectDistance;
            if (value.x < -kMaxEffectDistance)
                value.x = -kMaxEffectDistance;
            if (value.y > kMaxEffectDistance)
                value.y = kMaxEffectDistance;
            if (value.y < -kMaxEffectDistance)
                value.y = -kMaxEffectDistance;

            if (m_OutlineDistance == value)
                return;

            m_OutlineDistance = value;
        }
    }

    /// <summary>
    /// For each vertex in [start, end), appends an unmodified copy to the end of the list and
    /// overwrites the original slot with a shifted, recolored version. The vertex's alpha scales
    /// the effect alpha in integer math; e.g. effect alpha 255 and vertex alpha 128 give
    /// 255*128/255 = 128.
    /// </summary>
    protected void ApplyShadowZeroAlloc(List<UIVertex> verts, Color32 color, int start, int end, float x, float y)
    {
        var count = verts.Count;
        UIVertex vt;

        // Grows the capacity once so the Add calls in the loop do not reallocate.
        var neededCpacity = count + end - start;
        if (verts.Capacity < neededCpacity)
            verts.Capacity = neededCpacity;

        for (int i = start; i < end; ++i)
        {
            vt = verts[i];
            verts.Add(vt);

            Vector3 v = vt.position;
            v.x += x;
            v.y += y;
            vt.position = v;
            var newColor = color;
            newColor.a = (byte)((newColor.a * verts[i].color.a) / 255);
            vt.color = newColor;
            verts[i] = vt;
        }
    }

    public void PopulateMesh(VertexHelper vh)
    {

        if (UseOutline)
        {
            // The list holds a triangle stream, in which every three consecutive entries form one
            // triangle.
            List<UIVertex> vertices = new List<UIVertex>();
            vh.GetUIVertexStream(vertices);

            // Each of the four passes adds one copy of the N vertices, so the list ends at 5N.
            var neededCapacity = vertices.Count * 5;
            if (vertices.Capacity < neededCapacity)
                vertices.Capacity = neededCapacity;

            int start = 0;
            int end = vertices.Count;
            // Trace with N vertices. This pass turns [0,N) into the (+x,+y) outline and appends
            // the originals at [N,2N), and each later pass works on the copies appended by the
            // pass before it. After all four passes, [0,4N) holds the four outlines and the
            // untouched originals sit last at [4N,5N), so they are drawn on top.
            ApplyShadowZeroAlloc(vertices, m_EffectColor, start, vertices.Count, EffectDistance.x, EffectDistance.y);

            start = end;
            end = vertices.Count;
            ApplyShadowZeroAlloc(vertices, m_EffectColor, start, vertices.Count, EffectDistance.x, -EffectDistance.y);

            start = end;
            end = vertices.Count;
            ApplyShadowZeroAlloc(vertices, m_EffectColor, start, vertices.Count, -EffectDistance.x, EffectDistance.y);

            start = end;
            end = vertices.Count;
            ApplyShadowZeroAlloc(vertices, m_EffectColor, start, vertices.Count, -EffectDistance.x, -EffectDistance.y);

            // The mesh is rebuilt from the triangle stream, replacing what base.OnPopulateMesh
            // produced.
            vh.Clear();
            vh.AddUIVertexTriangleStream(vertices);
        }
    }

}
