/*
 * Unity's Start calls the virtual OnStart for subclasses to override; GetUIComponent returns the
 * same GameObject's Text, Button or Toggle for a UGUIType, and null for other types or when
 * absent.
 */
using UnityEngine;
using UnityEngine.UI;

public class VeldaDexBase : MonoBehaviour
{
    protected string m_name;

    void Start()
    {
        OnStart();
    }

    protected virtual void OnStart()
    {
    }

    public Component GetUIComponent(UGUIType type)
    {
        switch (type)
        {
            case UGUIType.Text:
                return GetComponent<Text>();
            case UGUIType.Button:
                return GetComponent<Button>();
            case UGUIType.Toggle:
                return GetComponent<Toggle>();
            default:
                return null;
        }
    }
}
