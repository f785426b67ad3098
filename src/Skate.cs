/*
 * Makes skates that start a hand animation on tap after scene completion. The animation event
 * hides the skate sprite and plays the boy's animation, and the sprite reappears when that
 * animation reports completion.
 */
using UnityEngine;

public class Skate : L3TouchBase {

	public L3Boycl mx_BoyAnimation;

	private SpriteRenderer myRenderer;

	private bool mIsCl = false;

	private SpriteRenderer MyRenderer()
	{
		if(!myRenderer){
			myRenderer = GetComponentInChildren<SpriteRenderer>();
		}
		return myRenderer;
	}

	public override void OnWhenCompleteScene()
	{
		ChangToState(_whenTouchDown,OnEmpty,OnEmpty,OnDoing);
	}

	bool _whenTouchDown(Vector3 p)
	{
		if(CanTouchTime()){
		ToolManagerLevel3.Manager().setHandleAnimtion(transform,5.6f,0.0f,0.0f);
		}
		return false;
	}

	void MSGAnimEvent()
	{
		MyRenderer().enabled = false;
		GoToClAnimation();

	}

	void GoToClAnimation()
	{
		// mIsCl blocks a second start while the boy animation runs; _onComplete clears it.
		if(mIsCl)
			return;
		mIsCl=true;
		mx_BoyAnimation.Create(_onComplete);

	}

	void _onComplete()
	{
		mIsCl=false;
		MyRenderer().enabled=true;
	}
	
}
