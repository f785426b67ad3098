/*
 * Level 6 counterpart of L5TouchBase: a true position check waits for the shadow move, then runs
 * OnCompleteFunction, by default BoBeginning.Create.
 */
using UnityEngine;

/// <summary>
///l6 
/// </summary>
public class L6TouchBase : BoTouchBase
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
		BoBeginning.Create(gameObject);
	}
}
