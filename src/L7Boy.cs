/*
 * A touchable boy that Create places at a given point and starts on L7_chonglan1; while the
 * animator is in L7_chonglan2, a touch fires the jump trigger.
 */
using UnityEngine;

public class L7Boy : SCTouchBaseDelegate
{
    public Animator mx_Animator;

    Animator getAnimator()
    { return mx_Animator; }

	void Start ()
    {
        CloseTouchEvent();
        InitTouchEvent();
        getAnimator().speed = 0;
	}

    public void Create(Vector3 p)
    {
        ToolManagerBase.Single.InitShowOneEffect(p, -5);
        // Keeps the boy's own depth, so only x and y come from the caller.
        p.z = transform.position.z;
        transform.position = p;

        getAnimator().Play("L7_chonglan1");
        getAnimator().speed = 1;
        OpenTouchEvent();
        ChangToState(_ontouch, OnEmpty, OnEmpty, OnDoing);
    }

    bool _ontouch(Vector3 T)
    {
        if (BoTouchBase.IsAnimation(getAnimator(), "L7_chonglan2"))
        {
            getAnimator().SetTrigger("jump");
            // The jump sound lags the trigger by 0.3 seconds.
            Invoke("DelayPlaySound_OfJump", 0.3f);
        }
        return false;
    }

    void DelayPlaySound_OfJump()
    { BOSound.seven_xiaonanhai_tiaoyue(); }
}
