/*
 * Supplies the boy's idle clips and plays a sound only when the run's chosen state value is 1.0.
 */
using UnityEngine;

public class L4Boy : L4TwoBabyActive
{
	protected override void setIdeStateAnimationclip ()
	{
		m_animationState = new string[3]{"L4_boy5","L4_boy7","L4_boy8"};
	}

	protected override void BeginPlayRunState ()
	{
		float r = getAnimator().GetFloat("state");
		if(r>0.95f){
			BOSound.four_xiaonanhai_dianjitiao();
		}
	}
}
