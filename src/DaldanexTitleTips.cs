/*
 * A tip panel with text that is hidden through a DOTween animation. OnStart adds HideAnimComplete
 * as the tween's completion listener and deactivates the object. Show then reactivates it and
 * restarts the tween, and Hide restarts the tween so that completion turns the object off.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using DG.Tweening;

public class DaldanexTitleTips : VeldaDexBase
{
    [SerializeField]
    DaldanexText       m_tips;

    [SerializeField]
    DOTweenAnimation m_animHide;

    void Awake()
    {
        m_name = "DaldanexLogic - TitleTips";
    }

    protected override void OnStart()
    {
        base.OnStart();

        if( m_animHide != null )
        {
            m_animHide.onComplete.AddListener( HideAnimComplete );
        }

        gameObject.SetActive( false );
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

    public void Show()
    {
        gameObject.SetActive( true );

        if( m_animHide != null )
        {
            m_animHide.DORestart( false );
        }
    }

    /// <summary>
    /// Without m_animHide nothing deactivates the object, because only HideAnimComplete does.
    /// </summary>
    public void Hide()
    {
        if( m_animHide != null )
        {
            m_animHide.DORestart();
        }
    }

    public void HideAnimComplete()
    {
        gameObject.SetActive( false );
    }

    /// <summary>
    /// Needs m_tips to be assigned in the Inspector.
    /// </summary>
    public string Tips
    {
        get
        {
            return m_tips.Text; 
        }
        set
        {
            m_tips.Text = value;
        }
    }
}
