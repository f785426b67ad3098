/*
 * Creates the smoke when the bottle calls Create, which clears bit 1 of the shared touch mode and
 * plays smoke@Bottle_2. After the scene completes, a tap limited by its own half-second timer
 * plays smoke@Bottle_1, starts the L6Jinbi emitter and sets bit 1 again 0.2 seconds later.
 */
using UnityEngine;

public class L6Smoke : SCTouchBaseDelegate {

    /// <summary>
    /// 0x0010 equals IBS(5), the same mask that AllClickReset(5) sets in Start.
    /// </summary>
    const int ms_touch_state = 0x0010, ms_touch_bit = 5;
	// Use this for initialization
    Animator mAnimator;
    float m_xxTime;
    float m_xxInterval = 1f / 2;
	void Start () {
        SetStateCustom(ms_touch_state);
        ToolManagerLevel6.AllClickReset(ms_touch_bit);
        mAnimator = GetComponent<Animator>();
        this.ChangToState(_ontouch, OnEmpty, OnEmpty, OnDoing);
	}

    void Ani_Complete()
    {
    }

    public void Create()
    {
        ToolManagerLevel6.AllCannotClick(1);
        mAnimator.Play("smoke@Bottle_2");
        setTouchInterval(0.5f);
    }

    bool _ontouch(Vector3 T)
    {
        if(CanTouchTime() && ToolManagerBase.Single.getIsCompleteScene())
        {
            mAnimator.Play("smoke@Bottle_1");
            Invoke("_waitToResetClick", 0.2f);
            L6Jinbi.Single.Emit(60);
            BOSound.six_piaoliuping_jinbidiaoluo();
        }
        return false;
    }

    void _waitToResetClick()
    {
        ToolManagerLevel6.AllClickReset(1);
    }

    void setTouchInterval(float t)
    {
        m_xxInterval = t;
    }

    void clearTouchInterval()
    {
        m_xxTime = Time.time;
    }

    /// <summary>
    /// Hides any base CanTouchTime, so this object's own interval governs its taps.
    /// </summary>
    bool CanTouchTime()
    {
        if (Time.time - m_xxTime > m_xxInterval)
        {
            clearTouchInterval();
            return true;
        }

        return false;
    }
}
