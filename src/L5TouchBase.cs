/*
 * Level 5 base: when the inherited position check returns true, it waits for the shadow move to
 * finish and then runs OnCompleteFunction, which subclasses override.
 */
using UnityEngine;

/// <summary>
///适用于LEVEL5 点击后回到盒子内
/// </summary>
public class L5TouchBase : BoTouchBase
{	

	protected override bool JudgeIsnotCorrectPosition (Vector3 T)
	{
		bool isNotTrue = base.JudgeIsnotCorrectPosition (T);
		if(isNotTrue)
		{
			WaitToMoveToShadowComplete(OnCompleteFunction);
		}
		
		return isNotTrue;
	}
	
	protected virtual void OnCompleteFunction()
	{
		// Default step; L5Crab and L5Quant replace it.
		BoBeginning.Create(gameObject);
	}
}
