// Stand-in for DOTween's DOTweenAnimation (DG.Tweening), which is not served: not DOTween itself.
// There is no frame loop: time moves on only through DOTween.ManualUpdate.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

namespace DG.Tweening
{
    public class DOTweenAnimation : MonoBehaviour
    {
        public float duration = 1f;
        public UnityEvent onComplete = new UnityEvent();
        internal float m_elapsed;

        // Starts the animation again from its beginning.
        public void DORestart(bool fromHere = false)
        {
            m_elapsed = 0f;
            if (!DOTween.s_running.Contains(this))
            {
                DOTween.s_running.Add(this);
            }
        }
    }

    public static class DOTween
    {
        internal static readonly List<DOTweenAnimation> s_running = new List<DOTweenAnimation>();

        // Moves running animations on by deltaTime; each that reaches its end stops and completes.
        public static void ManualUpdate(float deltaTime, float unscaledDeltaTime)
        {
            foreach (DOTweenAnimation animation in s_running.ToArray())
            {
                animation.m_elapsed += deltaTime;
                if (animation.m_elapsed >= animation.duration)
                {
                    s_running.Remove(animation);
                    animation.onComplete.Invoke();
                }
            }
        }
    }
}
