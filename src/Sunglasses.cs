/*
 * Makes sunglasses that start a hand animation on tap after scene completion. The animation event
 * runs a ring animation, whose callback swaps in a different random sprite and shows an effect.
 */
using UnityEngine;
using System;

public class Sunglasses : L3TouchBase
{
	public SpriteRenderer mx_Sunglasses;

	public Sprite[] mx_ChangedSprites;

	public override void OnWhenCompleteScene ()
	{
		ChangToState(_whenTouchDown,OnEmpty,OnEmpty,OnDoing);
	}

	void MSGAnimEvent()
	{
		ToolManagerLevel3.Manager().setRingAnimation(transform,delegate() {
			mx_Sunglasses.sprite = getSprite(mx_Sunglasses.sprite);
			ToolManagerBase.Single.InitShowOneEffect(transform.position,-5);
		});
	}

	bool _whenTouchDown(Vector3 p)
	{
		if(CanTouchTime()){
			ToolManagerLevel3.Manager().setHandleAnimtion(transform,1.5f);
		}
		return false;
	}

	Sprite getSprite(Sprite p)
	{
		// Redraws until the pick differs from the current sprite, so mx_ChangedSprites must hold
		// at least one sprite other than the current one.
		while(true){
			Sprite t = mx_ChangedSprites[UnityEngine.Random.Range(0,mx_ChangedSprites.Length)];
			if(t!=p)
				return t;
		}
	}
}
