/*
 * Once the scene completes, a tap plays "Starfish_2" only while "Starfish_1" is playing, so taps
 * during the second animation are ignored.
 */
using UnityEngine;

public class L7Starfish : L7TouchBase
{
    


    protected override void MoveToCompleteShadow(float t = 0.4f)
    {
        OtherMoveToShadowAboutCollider2D(t);
    }

    
    public override void OnWhenCompleteScene()
    {
        getAnimator().enabled = true;

        ChangToState(_OnClick, OnEmpty, OnEmpty, OnDoing);
    }



    bool _OnClick(Vector3 T)
    {
        if (CanTouchTime() && IsAnimation(getAnimator(), "Starfish_1"))
        {
            getAnimator().Play("Starfish_2");
        }

        return false;
    }
    
	
}
