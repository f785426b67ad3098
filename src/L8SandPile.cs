/*
 * Sand pile that acts as the button for the next tower once the scene completes. A touch pulses
 * its scale and starts the next cycle when CanTouchTime allows and L8Make is not running. While
 * IsnotPayment is true, a lock object shows during a touch and hides on release.
 */
using UnityEngine;
using System.Collections;

public class L8SandPile : L8TouchBase
{
    public AnimationCurve m_Curve;

    private GameObject mIapLock;

    public override void OnWhenCompleteScene ()
    {
        ChangToState (t => {
            // A tap while L8Make's animation is still running does nothing, so a new cycle waits
            // for the current one.
            if (CanTouchTime () && !Singleton<L8Make>.Single.IsRunning ()) {
                // Stopping by name first restarts the pulse instead of running two at once.
                StopCoroutine ("_processToButtonEffect");
                StartCoroutine ("_processToButtonEffect");
                L8ActionMain.Manager.onActionClickToChangedTower ();
            }
            return false;
        }
        , OnEmpty, OnEmpty, OnDoing);
    }

    /// <summary>
    /// Scale is 1 + 0.3 × curve(t / 0.3), with t stepping by 0.016 every 0.016 s: t runs 0, 0.016,
    /// … 0.304, about 20 samples, the last clamped to curve(1); a curve ending at 1 leaves the
    /// scale at 1.3.
    /// </summary>
    private IEnumerator _processToButtonEffect ()
    {
        float sum = 0.3f;
        float t = 0;
        while (true) {
            float v = t / sum;
            float a = m_Curve.Evaluate (v > 1 ? 1 : v);
            transform.localScale = Vector3.one * (1 + a * 0.3f);
            if (t >= sum) {
                break;
            }
            t += 0.016f;
            yield return new WaitForSeconds (0.016f);
        }
        yield return 0;
    }

    public override bool OnTouchDown (Vector3 T)
    {
        if (IsnotPayment ()) {
            if (mIapLock == null) {
                // The lock is fetched once, parented to the pile at local z -5, and only toggled
                // on later touches.
                mIapLock = SCUtil.get ("Lock");
                mIapLock.transform.parent = transform;
                mIapLock.transform.localPosition = new Vector3 (0, 0, -5);
                Resources.UnloadUnusedAssets ();
            }
            mIapLock.SetActive (true);
        }
        return base.OnTouchDown (T);
    }

    protected override void OnTouchBaseUp (Vector3 T)
    {
        if (IsnotPayment () && mIapLock != null) {
            mIapLock.SetActive (false);
        }
        base.OnTouchBaseUp (T);
    }
}
