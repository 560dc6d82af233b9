/*
 * Awake names the component and caches the same GameObject's Button, which is null when none is
 * attached.
 */
using UnityEngine;
using UnityEngine.UI;

public class DaldanexButton : VeldaDexBase {

    [HideInInspector]
    public Button               m_button = null;

    void Awake()
    {
        m_name = "DaldanexBase - Button";
        m_button = (Button)GetUIComponent( UGUIType.Button );
    }

    protected override void OnStart()
    {
        base.OnStart();
    }
}
