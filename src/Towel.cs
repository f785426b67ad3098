/*
 * The towel tool: after MSGTowelComplete, a touch while the towel is visible asks the baby to wash
 * its face and hides the towel if the baby accepts; CompleteWashFace shows it again.
 */
using UnityEngine;

public class Towel : L2ToolBase
{

    void MSGTowelComplete()
    {
        ChangToState(T =>
        {
            if (mSpriteRender.enabled && Level2Manager.manager().BabyWashFace(transform))
                mSpriteRender.enabled = false;

            return false;
        }, OnEmpty, OnEmpty, OnDoing);
    }


    void CompleteWashFace()
    {
        mSpriteRender.enabled = true;
    }

    SpriteRenderer mSpriteRender;
    void Awake()
    {
        InitTouchEvent();
        mSpriteRender = GetComponent<SpriteRenderer>();
    }
}
