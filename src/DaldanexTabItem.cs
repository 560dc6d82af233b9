/*
 * Base class for one tab in DaldanexTab. It exposes the button DaldanexTab listens to and shows or
 * hides a highlight image as the selection changes. Filling in each tab's contents is left to
 * subclasses through FillData.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

[RequireComponent(typeof(Button))]
public abstract class DaldanexTabItem : VeldaDexBase
{
    public DaldanexButton m_button;

    public DaldanexImage m_selectHighLight;

    #region UI组件事件响应

    #endregion

    #region Unity回调

    void Awake()
    {
        m_name = "DaldanexLogic - Tab";
        // Every item starts unhighlighted; DaldanexTab turns the highlight on through OnSelected.
        ShowSelectHighLight(false);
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

    #endregion

    #region 自定义属性

    public Button Button
    {
        get
        {
            // Goes through the DaldanexButton field, so m_button must be assigned on the prefab or
            // this throws.
            return m_button.m_button;
        }
    }

    #endregion

    /// <summary>
    /// Virtual so subclasses can add selection effects. An override should call the base method to
    /// keep the highlight shown.
    /// </summary>
    public virtual void OnSelected()
    {
        ShowSelectHighLight(true);
    }
    
    public void OnDisSelected()
    {
        ShowSelectHighLight(false);
    }

    public void ShowSelectHighLight(bool isShow)
    {
        // The highlight is optional; without one, selection changes have no visible effect here.
        if (m_selectHighLight != null)
        {
            m_selectHighLight.gameObject.SetActive(isShow);
        }
    }

    //虚接口
    public abstract void FillData(IList data, int index);
}
