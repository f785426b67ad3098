/*
 * Tent that enables its animator when the scene completes and fires "play" on a touch while the
 * animator is in "Ring 2".
 */
using UnityEngine;

/// <summary>
/// 5
/// </summary>
public class L5Tent : L5TouchBase
{
	private const string playState = "play";
	
	public override void OnWhenCompleteScene ()
	{
		getAnimator().enabled = true;
		ChangToState(_PlayTouceBase,OnEmpty,OnEmpty,OnDoing);
	}
	
	protected override void MoveToCompleteShadow (float t = 0.4f)
	{
		OtherMoveToShadowAboutCollider2D(t);
	}
	
	bool _PlayTouceBase (Vector3 T)
	{
		// Touches outside "Ring 2" are ignored.
		if(CanTouchTime() && IsAnimation(getAnimator(),"Ring 2"))
		{
			getAnimator().SetTrigger(playState);
		}
		
		return false;
	}
}
