/*
 * Wave whose animator starts when L5Crab calls SendWaveAniamtorEnable; an animation event plays
 * the wave sound.
 */
using UnityEngine;

public class L5Wave : MonoBehaviour 
{
	[SerializeField]
	Animator mWaveAnimator;
	
	public void SendWaveAniamtorEnable ()
	{
		mWaveAnimator.enabled = true;
	}
	
	void Ani_WaveSound()
	{
		BOSound.five_hailang();
	}
}
