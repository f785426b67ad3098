/*
 * Orange variant: plays "Shake_1" and spawns flowers 0.8 s later; it is idle while "Shake" plays
 * and goes back to "Shake" afterwards.
 */
using UnityEngine;

public class L4TreeOrangeOpenFlower : L4TreeOpenFlower
{

	public override void OpenFlower()
	{
		base.OpenFlower();
		getAnimator().Play("Shake_1");
		Invoke("SearchFlowerNode", 0.8f);
	}
	public override bool IsSelfState()
	{
		return BoTouchBase.IsAnimation(getAnimator(), "Shake");
	}
	override protected void EndClick()
	{
		getAnimator().Play("Shake");
	}


}
