/*
 * The drink tool: a touch in the animator's New State asks for a hand animation. The animation
 * event triggers drink, waits 4.3 seconds and runs a ring animation. Its callback moves every
 * figure in m_Man to its next outfit and shows an effect.
 */
using UnityEngine;
using System.Collections;
using System;
using iTrace;

public class Drinks : L3TouchBase
{
    [Serializable]
    public class EventDressUp
    {
        public SpriteRenderer mBody;
        public Sprite[] mClothes;


        public void setClothes(int x)
        {
            mBody.sprite = mClothes[x];
        }
    }

    public EventDressUp[] m_Man;
    private int m_point;

    public override void OnWhenCompleteScene()
    {
        getAnimator().enabled = true;
        ChangToState(_TouchBaseDown, OnEmpty, OnEmpty, OnDoing);
    }

    void MSGAnimEvent()
    {
        StartCoroutine(waitDressUp(4.3f));
    }

    IEnumerator waitDressUp(float t)
    {
        getAnimator().SetTrigger("drink");
        yield return new WaitForSeconds(t);
        ToolManagerLevel3.Manager().setRingAnimation(transform,()=> 
        {
            // m_point runs 1, 2, 0, so each EventDressUp needs at least three sprites in mClothes.
            m_point = (m_point +1 ) % 3;
            foreach (EventDressUp i in m_Man)
                i.setClothes(m_point);
            ToolManagerBase.Single.InitShowOneEffect(this.transform.position, -5f);
        });
    }

    private bool _TouchBaseDown(Vector3 T)
    {
        if (CanTouchTime()
            && IsAnimation(getAnimator(), "New State"))
        {
            ToolManagerLevel3.Manager().setHandleAnimtion(transform, 5.5f);
        }
        return false;
    }
}
