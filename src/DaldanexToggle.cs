/*
 * A VeldaDexBase wrapper that, in Awake, fetches its Toggle through GetUIComponent with
 * UGUIType.Toggle and keeps it in m_toggle.
 */
using UnityEngine;
using UnityEngine.UI;

using DaldanexUtils;

public class DaldanexToggle : VeldaDexBase {

    [HideInInspector]
    public Toggle               m_toggle = null;

    void Awake()
    {
        m_name = "DaldanexBase - Toggle";
        m_toggle = (Toggle)GetUIComponent( UGUIType.Toggle );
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

    // Update is called once per frame
    void Update()
    {
	
    }
}
