/*
 * Supplies the girl's idle clips and plays a sound only when the run's chosen state value is 0.0.
 */
using UnityEngine;

public class L4Girl : L4TwoBabyActive
{
	protected override void setIdeStateAnimationclip ()
	{
		m_animationState = new string[3]{"L4_girl5","L4_girl6","L4_girl7"};
	}

	protected override void BeginPlayRunState ()
	{
		float r = getAnimator().GetFloat("state");
		if(r<=0.05f)
		{
			BOSound.four_xiaonvhai_benda();
		}
	}


}
