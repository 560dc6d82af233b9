// The one short example. It plays the engine's part, loading a small screen the way Unity loads a
// scene (objects made inactive, components added, fields set, then activated), and prints what the
// library's components show. Usage: dotnet run --project example -- [LANGUAGE]
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

// The game's own tab item: it shows its data item in a label.
public class ExampleTab : DaldanexTabItem
{
    /// <summary>
    /// The prefab's label; Main sets it before any tab exists, and FillData writes the item text
    /// into it.
    /// </summary>
    public DaldanexText m_label;

    /// <summary>
    /// Casts the item at index to string, so an item of another type throws InvalidCastException.
    /// </summary>
    public override void FillData(IList data, int index)
    {
        m_label.Text = (string)data[index];
    }
}

static class Program
{
    /// <summary>
    /// Creates an active GameObject and appends it as the last child of parent, so child indices
    /// follow creation order.
    /// </summary>
    static GameObject Child(GameObject parent, string name)
    {
        GameObject go = new GameObject(name);
        go.transform.SetParent(parent.transform);
        return go;
    }

    // Sets a serialized field, private or not, as the engine's scene loader does.
    static void Set(object target, string field, object value)
    {
        // For private fields GetField searches only the runtime type, so a private field declared
        // on a base class, or a misspelt name, yields null and SetValue throws
        // NullReferenceException.
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);
    }

    static void Main(string[] args)
    {
        // The argument must spell a LANGUAGE member exactly, or Enum.Parse throws before anything
        // is built; without an argument the current LANGUAGE value stays.
        if (args.Length > 0)
        {
            DaldanexTextLocalization.LANGUAGE = Enum.Parse<LANGUAGE>(args[0]);
        }

        GameObject canvas = new GameObject("Canvas");
        // Everything is built under an inactive root so that no component is awakened or started
        // before its fields are set; AddComponent skips the lifecycle for objects inactive in the
        // hierarchy.
        canvas.SetActive(false);
        Toggle toggle = canvas.AddComponent<Toggle>();
        DaldanexToggle daldanexToggle = canvas.AddComponent<DaldanexToggle>();
        GameObject items = Child(canvas, "Items");
        for (int i = 0; i < 3; i++)
        {
            Child(items, "Item" + i);
        }
        DaldanexText label = Child(canvas, "Label").AddComponent<DaldanexText>();
        TextEx labelText = label.GetComponent<TextEx>();
        // The handler is attached before activation, so the TextEx has its presets when it is
        // enabled; m_UseLocalization is set by reflection like the other private fields.
        LocalizationTextHandler presets = new LocalizationTextHandler
        {
            m_fontSize = EFontSizeCN._48号标题_警示语_询问语类文字,
            m_fontColor = EFontColorCN.文字黄,
            m_fontOutline = EFontEffectCN.纯黑,
        };
        Set(presets, "m_UseLocalization", true);
        Set(labelText, "m_LocalizationTextHandler", presets);

        DaldanexTab tab = Child(canvas, "Tabs").AddComponent<DaldanexTab>();
        tab.m_tabRoot = Child(tab.gameObject, "TabRoot").transform;
        GameObject prefab = Child(canvas, "TabPrefab");
        // Kept inactive so the template itself is never awakened or started as a tab.
        prefab.SetActive(false);
        ExampleTab prefabTab = prefab.AddComponent<ExampleTab>();
        prefabTab.m_button = prefab.AddComponent<DaldanexButton>();
        prefabTab.m_selectHighLight = Child(prefab, "HighLight").AddComponent<DaldanexImage>();
        prefabTab.m_label = Child(prefab, "Label").AddComponent<DaldanexText>();
        tab.m_tabPrefab = prefabTab;

        DaldanexTitleTips tips = Child(canvas, "Tips").AddComponent<DaldanexTitleTips>();
        Set(tips, "m_animHide", tips.gameObject.AddComponent<DOTweenAnimation>());
        Set(tips, "m_tips", Child(tips.gameObject, "Text").AddComponent<DaldanexText>());

        // Awake then OnEnable now run for each component under the canvas, parents first, and only
        // after all of them Start.
        canvas.SetActive(true);

        Console.WriteLine("Toggle: m_toggle is its Toggle: " + (daldanexToggle.m_toggle == toggle));
        Console.Write("ClearChildren: " + items.transform.childCount + " children before, ");
        VeldaDexTool.ClearChildren(items.transform);
        Console.WriteLine(items.transform.childCount + " after");

        label.Text = "开始游戏";
        Console.WriteLine("Language: " + DaldanexTextLocalization.LANGUAGE + " (" + DaldanexTextLocalization.language_str + "), label: " + label.Text);
        VertexHelper mesh = new VertexHelper();
        labelText.Rebuild(mesh);
        List<UIVertex> vertices = new List<UIVertex>();
        mesh.GetUIVertexStream(vertices);
        Console.WriteLine("Label presets: fontSize " + labelText.fontSize + ", color " + labelText.color + "; mesh: "
            + vertices.Count + " vertices for " + label.Text.Length + " characters (6 a character, outline included)");

        tab.onSwitch = index =>
        {
            string shown = "";
            for (int i = 0; i < tab.TabCount; i++)
            {
                shown += tab.m_tabRoot.GetChild(i).GetComponent<ExampleTab>().m_selectHighLight.gameObject.activeSelf ? " " + i : "";
            }
            Console.WriteLine("  onSwitch(" + index + "), highlight shown on tab" + shown);
        };
        tab.SetTabs<ExampleTab>(new[] { "背包", "商店", "任务" });
        // Tab 2 is clicked twice, so the output shows a click on the tab already selected.
        foreach (int index in new[] { 1, 2, 2 })
        {
            ExampleTab item = tab.m_tabRoot.GetChild(index).GetComponent<ExampleTab>();
            Console.WriteLine("Tabs: click tab " + index + " (" + item.m_label.Text + ")");
            item.Button.onClick.Invoke();
        }

        tips.Tips = "领取奖励";
        tips.Show();
        Console.WriteLine("Tips: \"" + tips.Tips + "\" shown: " + tips.gameObject.activeSelf);
        // 1.5 s passes the hide animation's default one-second duration, so if Show restarted it,
        // its onComplete has run by the next line.
        DOTween.ManualUpdate(1.5f, 1.5f);
        Console.WriteLine("Tips: 1.5 s later, shown: " + tips.gameObject.activeSelf);
    }
}
