/*
 * Repair animation used by the tower cycle. playAniamtion moves it into view, triggers "run" and
 * keeps a callback. Animation events then call AnimMSG, which parks it aside and freezes it, and
 * AnimChanged, which fires the callback once. Start must run before any call, since it caches the
 * Animator.
 */
using UnityEngine;

public class L8Make : Singleton<L8Make>
{
    private Animator mAnimator;
    private DelegateVFromV m_oncomplete;

    private void Start ()
    {
        mAnimator = GetComponent<Animator> ();
    }

    public void pauseAnimation ()
    {
        transform.position = new Vector3 (18.5f, 1.1f, 0f);
        mAnimator.speed = 0f;
    }

    public void playAniamtion (DelegateVFromV oncomplete = null)
    {
        transform.position = new Vector3 (0.9f, 1.7f, 0f);
        mAnimator.SetTrigger ("run");
        mAnimator.speed = 1f;
        m_oncomplete = oncomplete;

        BOSound.eight_xiuli ();
    }

    public bool IsRunning ()
    {
        // True only while playing faster than 0.5 in the "L8_smoke@smoke" state; pauseAnimation's
        // speed of 0 makes this false.
        return mAnimator.speed > 0.5f && BoTouchBase.IsAnimation (mAnimator, "L8_smoke@smoke");
    }

    void AnimMSG ()
    {
        pauseAnimation ();
    }

    void AnimChanged ()
    {
        if (m_oncomplete != null) {
            m_oncomplete ();
        }
        m_oncomplete = null;
    }
}
