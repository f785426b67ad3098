/*
 * From OnWhenCompleteScene on, hides m_nowTool, shows m_readlly and passes timed taps on to the
 * child L7HaiTun.
 */
using UnityEngine;

public class L7Dolphin : L7TouchBase {

	public GameObject m_nowTool;
	public GameObject m_readlly;

    public override void OnWhenCompleteScene()
    {
        FallingIntoTheWater();
    }

    void FallingIntoTheWater()
    {
        m_nowTool.SetActive(false);
        m_readlly.SetActive(true);
        ChangToState(_onDown, OnEmpty, OnEmpty, OnDoing);
    }

    bool _onDown(Vector3 T)
    {
        if (CanTouchTime())
            getHaitun().OnClick();
        return false;
    }

    L7HaiTun m_childHaitun = null;
    L7HaiTun getHaitun()
    {
        if (m_childHaitun == null)
            m_childHaitun = GetComponentInChildren<L7HaiTun>();
        return m_childHaitun;
    }
}
