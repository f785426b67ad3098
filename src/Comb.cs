/*
 * After MSGCompleteComb arrives, a tap on the comb asks Level2Manager to start the baby's comb
 * action. If the request is accepted, the comb's sprite is hidden until the baby sends
 * BabyCompleteComb back.
 */
using UnityEngine;

public class Comb : L2ToolBase {

    private SpriteRenderer mSprite;

    void Awake()
    {
        InitTouchEvent();
        mSprite = GetComponent<SpriteRenderer>();
    }

    void MSGCompleteComb()
    {
        ChangToState((Vector3 T) =>
                     {
                         BeginComAction();
                         return false;
                     },
                     new OnTouchEventCall(OnEmpty),
                     new OnTouchEventCall(OnEmpty),
                     new OnTouchOverCall(this.OnDoing));
    }
    void BeginComAction()
    {
        // A hidden sprite means a comb action is under way, so repeated taps neither hide it again
        // nor send another request.
        if (mSprite.enabled &&
            Level2Manager.manager().BabyComb(transform))
        {
            mSprite.enabled = false;
        }
    }

    void BabyCompleteComb()
    {
        mSprite.enabled = true;
    }
}
