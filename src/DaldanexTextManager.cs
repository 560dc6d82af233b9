/*
 * Keeps the list of live TextEx components so that a language change can be pushed to each one.
 * TextEx registers itself in Awake and unregisters in OnDestroy.
 */
using UnityEngine;
using System.Collections.Generic;


public class DaldanexTextManager : Singleton<DaldanexTextManager>
{
    private List<TextEx> m_labelList = new List<TextEx>();
    public void RegisterText(TextEx daldanexLabel)
    {
        // There is no duplicate check here, so a component registered twice is refreshed twice.
        m_labelList.Add(daldanexLabel);
    }
    public void UnregisterText(TextEx daldanexLabel)
    {
        if (m_labelList.Contains(daldanexLabel))
        {
            m_labelList.Remove(daldanexLabel);
        }
    }
    public void OnLanguageChange()
    {
        foreach (TextEx label in m_labelList)
        {
            // Skips entries whose Unity object has been destroyed, since those compare equal to
            // null.
            if (label != null)
            {
                label.OnLanguageChange();
            }
        }
    }
    
}
