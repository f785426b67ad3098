/*
 * Plays a suitcase's placement sequence when the base check reports a correct drop. The suitcase
 * moves to its shadow, the shadow hides and the start effect plays, then the animator runs with
 * jump and open sounds. After about 2.3 seconds the animator stops and the next tool is sent.
 */
using UnityEngine;
using System.Collections;

public class SuitCase : BoTouchBase {

	protected override bool JudgeIsnotCorrectPosition(Vector3 T)
	{
		bool b = base.JudgeIsnotCorrectPosition(T);
		if(b){
			InitTouchEvent();
			StartCoroutine(BeginToBaiFang());
		}
		return b;
	}
	
	IEnumerator BeginToBaiFang()
	{
		MoveToCompleteShadow();
		yield return new WaitForSeconds(0.4f);
		HideTheShadowObject(false);
		BoBeginning.Create(gameObject);
		yield return new WaitForSeconds(0.4f);
		getAnimator().enabled=true;
		BOSound.three_xiangzi_tiaoyue();
		yield return new WaitForSeconds(1f);
		BOSound.three_xiangzi_dakai();
		yield return new WaitForSeconds(0.5f);
		_AnimComplete();

	}

	void _AnimComplete()
	{
		getAnimator().enabled=false;
		SendNextTool();
	}

}
