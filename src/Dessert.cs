/*
 * Drives the dessert box. A touch in the IDE state requests a hand animation. The MSGAnimEvent
 * animation event fires the next of triggers state2 to state4. After eight seconds without
 * activity, with touch enabled, it fires state1 with a sound.
 */
using UnityEngine;
using iTrace;

public class Dessert : L3TouchBase
{
    private int mStatePoint = 0;
    float m_currentTime;

    public override void OnWhenCompleteScene()
    {
        getAnimator().enabled = true;
        ChangToState(_TouchBaseDown, OnEmpty, OnEmpty, OnDoing);
    }

    /// <summary>
    /// Moves to the completed shadow with the collider-based variant.
    /// </summary>
    protected override void MoveToCompleteShadow(float t = 0.4f)
    {
        OtherMoveToShadowAboutCollider2D(t);
    }

    public override void OnUpdate()
    {
        UpdateRandom();
    }

    void MSGAnimEvent()
    {
        // mStatePoint cycles 1, 2, 0, so successive events set state3, state4, state2 and then
        // repeat.
        mStatePoint = (mStatePoint + 1) % 3;
        int t = mStatePoint + 2;
        getAnimator().SetTrigger("state" + t);
        clearCurrentTime();
    }

    private bool _TouchBaseDown(Vector3 T)
    {
        if (CanTouchTime()
            && IsAnimation(getAnimator(), "IDE"))
        {
           ToolManagerLevel3.Manager().setHandleAnimtion(transform, 4.5f);
        }
        return false;
    }

    void clearCurrentTime()
    {
        m_currentTime = Time.time;
    }

    void UpdateRandom()
    {
        if (!IsTouchEnable())
        {
            return;
        }
        if (Time.time - m_currentTime > 8f)
        {
            clearCurrentTime();
            if (getAnimator().enabled 
                && IsAnimation(getAnimator(),"IDE"))
            {
                getAnimator().SetTrigger("state1");
                BOSound.three_shiwuhe_tiao();
            }
        }
    }
}
