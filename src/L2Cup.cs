/*
 * On scene completion, swaps itself for its linked object and sends that object MSGPlayJumpState.
 * Its move to the shadow uses the collider-based variant.
 */
using UnityEngine;

public class L2Cup : L2TouchBase
{
    public override void OnWhenCompleteScene()
    {
        gameObject.SetActive(false);
        getReadllyObject().SetActive(true);
        getReadllyObject().SendMessage("MSGPlayJumpState");
    }
    protected override void MoveToCompleteShadow(float t = 0.40f)
    {
        OtherMoveToShadowAboutCollider2D(t);
    }
}
