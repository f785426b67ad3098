/*
 * When the base position check returns true, OnCompleteFunction runs after the shadow move;
 * subclasses override it to give BoBeginning their own callback.
 */
using UnityEngine;

public class L4TouchBase : BoTouchBase 
{
	protected override bool JudgeIsnotCorrectPosition(Vector3 T)
	{
		bool is_ = base.JudgeIsnotCorrectPosition(T);
		if (is_)
		{
			WaitToMoveToShadowComplete(OnCompleteFunction);
		}
		return is_;

	}

	protected virtual void OnCompleteFunction()
	{
		BoBeginning.Create(gameObject, null);
	}

}
