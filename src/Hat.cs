/*
 * The hat tool: a touch that CanTouchTime allows requests a hand animation. The animation event
 * then runs a ring animation whose callback swaps the sunglasses sprite for a different random one
 * and shows an effect.
 */
using System;
using UnityEngine;
using iTrace;

public class Hat : L3TouchBase
{
    public SpriteRenderer mx_Sunglasses;
    public Sprite[] mx_ChangedSprites;

    public override void OnWhenCompleteScene()
    {
        ChangToState(_whenTouchDown, OnEmpty, OnEmpty, OnDoing);
    }

    void MSGAnimEvent()
    {
        ToolManagerLevel3.Manager().setRingAnimation(transform, () =>
        {
            mx_Sunglasses.sprite = getSprite(mx_Sunglasses.sprite);
            ToolManagerBase.Single.InitShowOneEffect(this.transform.position, -5f);
        });
    }

    private bool _whenTouchDown(Vector3 T)
    {
        if (CanTouchTime())
        {
            ToolManagerLevel3.Manager().setHandleAnimtion(transform, 1.5f);
        }
        return false;
    }
    Sprite getSprite(Sprite p)
    {

        // Draws random sprites until one differs from p, so the new sprite is never the current
        // one.
        while (true)
        {
            Sprite x = mx_ChangedSprites[UnityEngine.Random.Range(0, mx_ChangedSprites.Length)];
            if (x != p)
            {
                return x;
            }
        }
    }
}
