/*
 * Thin wrapper around the string of the TextEx on the same object. Writes go through TextEx.text,
 * so they are localized, and reads return the displayed, translated string rather than the one
 * assigned.
 */
using UnityEngine;

[RequireComponent(typeof(RectTransform))]
[RequireComponent(typeof(TextEx))]
public class DaldanexText : VeldaDexBase 
{
    private TextEx m_text;

    #region UI组件事件响应

    #endregion

    #region Unity回调

    void Awake()
    {
        m_name = "DaldanexBase - Text";

        // The result is cast to TextEx, so the Text component found must be a TextEx.
        m_text = (TextEx)GetUIComponent(UGUIType.Text);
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

    public string Text
    {
        get
        {
            return m_text.text;
        }
        set
        {
            m_text.text = value;
        }
    }

    #endregion
}
