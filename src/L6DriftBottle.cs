/*
 * Holds the bottle still until its intro effect ends, then plays Bottle_0. Once the scene
 * completes, a tap during Bottle_0 fires the animator's state trigger, and 1.15 seconds later the
 * linked L6Smoke is created.
 */
using UnityEngine;

public class L6DriftBottle : L6TouchBase {
    public L6Smoke mx_L6Smoke;
    void Start()
    {
        // Speed zero holds the first frame until OnCompleteFunction sets it back to 1.
        this.getAnimator().speed = 0;
    }

    protected override void OnCompleteFunction()
    {
        BoBeginning.Create(base.gameObject, () =>
        {
            this.getAnimator().speed = 1;
            this.getAnimator().Play("Bottle_0");
        });
    }

    public override void OnWhenCompleteScene()
    {
        ChangToState(_Click, OnEmpty, OnEmpty, OnDoing);
    }

    bool _Click(Vector3 T)
    {
        if (CanTouchTime() && this.getAnimator().IsAnimation("Bottle_0"))
        {
            this.getAnimator().SetTrigger("state");
            Invoke("_showTheMap", 1.15f);
        }

        return false;
    }

    void _showTheMap()
    {
        mx_L6Smoke.Create();
    }
}
