/*
 * Makes the fruit basket react to touch and to its own animation. A touch in the IDE state asks
 * the level 3 tool manager for a hand animation. The animation later calls MSGAnimEvent, which
 * plays a clip, cycles the fruit sprites and starts two effects. While touch is enabled, OnUpdate
 * plays an attention clip once twelve seconds pass with no sprite cycle and no earlier attention
 * clip.
 */
using UnityEngine;
using System.Collections;
using System;

public class Basket : L3TouchBase
{
    [Serializable]
    public class EventDressFruit
    {
        public SpriteRenderer[] m_mFruit;
        public Sprite[] m_Dress;
        int x;

        public void setDress()
        {
            // x runs 1, 2, 0, 1 and so on, so only the first three sprites of m_Dress are used;
            // with fewer sprites, the Length check skips the swap instead of indexing past the
            // end.
            x = (x + 1) % 3;
            if (x < 0 || x >= m_Dress.Length)
                return;

            foreach (SpriteRenderer i in m_mFruit)
            {
                i.sprite = m_Dress[x];
            }
            BOSound.three_shuiguolan_shuiguobianhua();
        }
    }

    public EventDressFruit
        m_Fruit;

    public override void OnWhenCompleteScene()
    {
        getAnimator().enabled = true;
        ChangToState(_TouchBaseDown, OnEmpty, OnEmpty, OnDoing);
    }

    float m_currentTime;

    public override void OnUpdate()
    {
        UpdateRandom();
    }

    void MSGAnimEvent()
    {
        StartCoroutine(_msgAnimtion());
    }

    IEnumerator _msgAnimtion()
    {
        getAnimator().Play("L3_sglz_sg0");
        // The waits space out the clip, the sprite swap and the two effects by 0.3, 0.1 and 0.1
        // seconds.
        yield return new WaitForSeconds(0.3f);
        m_Fruit.setDress();
        clearCurrentTime();
        yield return new WaitForSeconds(0.1f);
        ToolManagerLevel3.Manager().InitShowOneEffect(Vector3.zero, -20f);
        yield return new WaitForSeconds(0.1f);
        L3RandomManager.Single.startFruitEffect();     
    }


    private bool _TouchBaseDown(Vector3 T)
    {
        if (CanTouchTime()
            && IsAnimation(getAnimator(), "IDE"))
        {
            ToolManagerLevel3.Manager().setHandleAnimtion(transform, 2.5f, 0f, -1.5f);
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
        if (Time.time - m_currentTime > 12f)
        {
            clearCurrentTime();
            if (getAnimator().enabled
                && IsAnimation(getAnimator(), "IDE"))
            {
                getAnimator().Play("L3_sglz_2");
                BOSound.three_shuiguolan_tan();
            }
        }
    }
}
