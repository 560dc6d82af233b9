/*
 * A VeldaDexBase whose Awake only sets its name.
 */
using UnityEngine;

public class DaldanexImage : VeldaDexBase
{
    void Awake()
    {
        m_name = "DaldanexBase - Image";
    }

    protected override void OnStart()
    {
        base.OnStart();
    }
}
