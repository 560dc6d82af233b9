/*
 * Tests the tab bar and the self-hiding title banner. Objects are built inactive and activated
 * only after their fields are set, as a loaded scene would be. Tab items are read back by child
 * position under m_tabRoot. Banner timing is driven by DOTween.ManualUpdate, with no frame loop.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using Xunit;

// A game's own tab item: it shows its data item in a label.
public class TestTab : DaldanexTabItem
{
    public DaldanexText m_label;

    /// <summary>
    /// The tab bar passes the whole data list and one index, and each item shows its own string.
    /// </summary>
    public override void FillData(IList data, int index)
    {
        m_label.Text = (string)data[index];
    }
}

public class TabAndTipsTests
{
    static DaldanexTab TabBar()
    {
        GameObject screen = new GameObject("Screen");
        // While the screen is inactive, Unity holds back Awake and OnEnable on everything under it
        // until step 142, after the references are in place.
        screen.SetActive(false);
        DaldanexTab tab = Scene.Child(screen, "Tabs").AddComponent<DaldanexTab>();
        tab.m_tabRoot = Scene.Child(tab.gameObject, "Root").transform;
        // A leftover child under the root; the later count of 3 shows that SetTabs removes it.
        Scene.Child(tab.m_tabRoot.gameObject, "Left in the scene");
        GameObject prefab = Scene.Child(screen, "Prefab");
        // The prefab stays inactive after the screen is switched on, so only its clones become
        // live tabs.
        prefab.SetActive(false);
        TestTab item = prefab.AddComponent<TestTab>();
        item.m_button = prefab.AddComponent<DaldanexButton>();
        item.m_selectHighLight = Scene.Child(prefab, "HighLight").AddComponent<DaldanexImage>();
        item.m_label = Scene.Child(prefab, "Label").AddComponent<DaldanexText>();
        tab.m_tabPrefab = item;
        screen.SetActive(true);
        return tab;
    }

    static TestTab Item(DaldanexTab tab, int index)
    {
        return tab.m_tabRoot.GetChild(index).GetComponent<TestTab>();
    }

    static bool[] Highlights(DaldanexTab tab)
    {
        bool[] shown = new bool[tab.TabCount];
        for (int i = 0; i < shown.Length; i++)
        {
            shown[i] = Item(tab, i).m_selectHighLight.gameObject.activeSelf;
        }
        return shown;
    }

    [Fact]
    public void TabBarBuildsTabsAndSwitchesOnClicks()
    {
        DaldanexTab tab = TabBar();
        List<int> switches = new List<int>();
        tab.onSwitch = switches.Add;

        tab.SetTabs<TestTab>(new[] { "one", "two", "three" });
        Assert.Equal(3, tab.TabCount);
        Assert.Equal(3, tab.m_tabRoot.childCount);
        Assert.Equal("two", Item(tab, 1).m_label.Text);
        // A fresh set of tabs starts with nothing selected.
        Assert.Equal(new[] { false, false, false }, Highlights(tab));

        Item(tab, 1).Button.onClick.Invoke();
        Assert.Equal(new[] { false, true, false }, Highlights(tab));
        Item(tab, 2).Button.onClick.Invoke();
        // A second click on the tab that is already selected adds no entry to switches, which ends
        // as [1, 2].
        Item(tab, 2).Button.onClick.Invoke();
        Assert.Equal(new[] { false, false, true }, Highlights(tab));
        Assert.Equal(new[] { 1, 2 }, switches);

        // Assigning Index moves the highlight just as a click does.
        tab.Index = 0;
        Assert.Equal(new[] { true, false, false }, Highlights(tab));

        // Replacing the tabs clears the old items, sets Index back to -1 and leaves no highlight.
        tab.SetTabs<TestTab>(new[] { "four", "five" });
        Assert.Equal(2, tab.m_tabRoot.childCount);
        Assert.Equal(-1, tab.Index);
        Assert.Equal(new[] { false, false }, Highlights(tab));
    }

    static DaldanexTitleTips Banner(bool animated)
    {
        GameObject go = new GameObject("Tips");
        go.SetActive(false);
        DaldanexTitleTips tips = go.AddComponent<DaldanexTitleTips>();
        if (animated)
        {
            // m_animHide is a private serialized field, so it is set through reflection.
            Scene.Set(tips, "m_animHide", go.AddComponent<DOTweenAnimation>());
        }
        Scene.Set(tips, "m_tips", Scene.Child(go, "Text").AddComponent<DaldanexText>());
        go.SetActive(true);
        return tips;
    }

    [Fact]
    public void BannerHidesItselfWhenItsAnimationEnds()
    {
        DaldanexTitleTips tips = Banner(true);
        // The animated banner hides itself once it becomes active.
        Assert.False(tips.gameObject.activeSelf);

        tips.Tips = "tip";
        tips.Show();
        Assert.True(tips.gameObject.activeSelf);
        Assert.Equal("tip", tips.Tips);
        // Each call advances tweens by the given seconds; the banner is still shown at 0.5 s and
        // hidden by 1.1 s.
        DOTween.ManualUpdate(0.5f, 0.5f);
        Assert.True(tips.gameObject.activeSelf);
        DOTween.ManualUpdate(0.6f, 0.6f);
        Assert.False(tips.gameObject.activeSelf);

        // Hide restarts the animation, with the same end.
        tips.Show();
        DOTween.ManualUpdate(0.5f, 0.5f);
        // Called 0.5 s after Show, Hide starts the timing over: the banner is still shown 0.6 s
        // later and gone after a further 0.5 s.
        tips.Hide();
        DOTween.ManualUpdate(0.6f, 0.6f);
        Assert.True(tips.gameObject.activeSelf);
        DOTween.ManualUpdate(0.5f, 0.5f);
        Assert.False(tips.gameObject.activeSelf);
    }

    [Fact]
    public void BannerWithoutAnimationStaysShown()
    {
        DaldanexTitleTips tips = Banner(false);
        tips.Show();
        // Without m_animHide, nothing hides the banner, even after 1.1 s.
        DOTween.ManualUpdate(1.1f, 1.1f);
        Assert.True(tips.gameObject.activeSelf);
    }
}
