/*
 * A Text component that localizes whatever string it is given and applies preset styling through
 * LocalizationTextHandler. It translates itself again whenever DaldanexTextManager reports a
 * language change.
 */
using UnityEngine;
using UnityEngine.UI;

[DisallowMultipleComponent]
public class TextEx : UnityEngine.UI.Text 
{
    string m_originText;
    string m_translateText;
    [SerializeField]
    LocalizationTextHandler m_LocalizationTextHandler = new LocalizationTextHandler();


	public override string text
    {
        get
        {
            return base.text;
        }
        set
        {
            // Assigned text may already be a translation, so it is first mapped back to its key.
            // This keeps m_originText a key, which can be translated again after the language
            // changes.
            m_originText = DaldanexTextLocalization.GetOriginText(value);
            m_translateText = DaldanexTextLocalization.GetTranslageText(m_originText);
            // Ordinary spaces become U+00A0 no-break spaces, which Unicode does not treat as
            // places to break a line.
            base.text = ReplaceBlankSpace(m_translateText);
        }
    }

    string ReplaceBlankSpace(string originStr)
    {
        return originStr.Replace(" ", "\u00A0");
    }

    public void OnLanguageChange()
    {
        if (!string.IsNullOrEmpty(m_originText))
        {
            this.text = DaldanexTextLocalization.GetTranslageText(m_originText);
        }
    }

    protected override void Awake()
    {
        base.Awake();
        // Routes the serialized text through the setter so that it is translated and its key
        // recorded.
        text = text;
        DaldanexTextManager.Instance.RegisterText(this);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        DaldanexTextManager.Instance.UnregisterText(this);
    }

    protected override void OnPopulateMesh(VertexHelper toFill)
    {
        //此处处理font size/color/effect
        base.OnPopulateMesh(toFill);
        m_LocalizationTextHandler.PopulateMesh(toFill);
    }

    protected override void OnEnable()
    {
        base.OnEnable();
        // Styling is applied again each time the component is enabled, before the next mesh build.
        m_LocalizationTextHandler.UpdateText(this);
    }

   

}
