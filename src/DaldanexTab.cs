/*
 * Builds a row of tab items from a prefab, one per element of a data list, and tracks which one is
 * selected. A click on an item's button routes to Switch, which deselects the previous item,
 * selects the new one and raises onSwitch with the new index; the Index setter goes through the
 * same path. m_index is -1 whenever no tab is selected, which is the state after Awake and after
 * every SetTabs call.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

[RequireComponent(typeof(RectTransform))]
public class DaldanexTab : VeldaDexBase
{
    public Transform m_tabRoot;
    public DaldanexTabItem m_tabPrefab;

    public delegate void OnSwitch(int index);
    /// <summary>
    /// Invoked only when the selection actually changes, with the new zero-based index.
    /// </summary>
    public OnSwitch onSwitch;

    private int m_index;
    private List<DaldanexTabItem> m_tabs;

    #region UI组件事件响应

    #endregion

    #region Unity回调

    void Awake()
    {
        m_name = "DaldanexLogic - Tab";

        m_tabs = new List<DaldanexTabItem>();
        // Runs before any SetTabs call so that m_tabs exists. It also destroys any children
        // m_tabRoot already has.
        ClearTabs();
    }

    protected override void OnStart()
    {
        base.OnStart();
    }

    void OnEnable()
    {
    }

    void OnDisable()
    {
    }

    void Update()
    {
    }

    #endregion

    #region 自定义方法

    private void ClearTabs()
    {
        bool isPlaying = Application.isPlaying;
        while (m_tabRoot.childCount != 0)
        {
            Transform child = m_tabRoot.GetChild(0);
            // In play mode Destroy is deferred to the end of the frame, so the child is detached
            // first. Without that, childCount would not drop and the loop would not end.
            if (isPlaying)
            {
                child.parent = null;
                UnityEngine.Object.Destroy(child.gameObject);
            }
            else
            {
                // Outside play mode, DestroyImmediate removes the child at once, so the loop
                // advances.
                UnityEngine.Object.DestroyImmediate(child.gameObject);
            }
        }
        m_tabs.Clear();
        m_index = -1;
    }

    private void Switch(DaldanexTabItem tabItem)
    {
        int index = m_tabs.IndexOf(tabItem);
        // Reselecting the current tab does nothing and does not raise onSwitch.
        if (index != m_index)
        {
            if (m_index >= 0)
            {
                m_tabs[m_index].OnDisSelected();
            }

            m_index = index;
            m_tabs[m_index].OnSelected();
            if (onSwitch != null)
            {
                onSwitch(m_index);
            }
        }
    }

    private void AddTabListener(DaldanexTabItem tabItem)
    {
        tabItem.Button.onClick.AddListener(delegate()
        {
            Switch(tabItem);
        });
    }

    public void SetTabs<T>(IList datas , List<object> userData = null) where T : DaldanexTabItem
    {
        ClearTabs();

        for (int i = 0; i < datas.Count; i++)
        {
            DaldanexTabItem tabItem = GameObject.Instantiate(m_tabPrefab, m_tabRoot);
            // The prefab instance is activated explicitly, so the template itself may be kept
            // inactive.
            tabItem.gameObject.SetActive(true);
            m_tabs.Add(tabItem);
            
            // Each item receives the whole list plus its own index and picks out its element.
            tabItem.FillData(datas, i);

            AddTabListener(tabItem);
        }
    }
    #endregion

    #region 自定义属性

    public int Index
    {
        get
        {
            return m_index;
        }
        set
        {
            // value must be between 0 and TabCount - 1, or the list indexer throws.
            Switch(m_tabs[value]);
        }
    }

    public int TabCount
    {
        get
        {
            return m_tabs.Count;
        }
    }

    #endregion
}
