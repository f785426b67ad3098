/*
 * Receives the crab's animation events: plays a sound, and on the completion event lets L5Crab
 * resume walking.
 */
using UnityEngine;

public class L5CrabAnimation : MonoBehaviour 
{
	[SerializeField]
	L5Crab mainScript;
	private void AnimEventPlayComplete()
	{
		if(mainScript != null)
		{
			mainScript._MSGAnimationComplete();	
		}
	}
	
	void Ani_SoundHuiWu()
	{
		BOSound.five_panxie_yaohuan();
	}
}
