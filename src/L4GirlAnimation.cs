/*
 * Named handlers: one sprinkles sweets with false, and two play smile sounds.
 */
using UnityEngine;

public class L4GirlAnimation : BoyAndGirlAnimation 
{
	void AnimGirlSweet()
	{
		ToolManagerLevel4.getInstance().SprinklingSweet(false);
	}

	void Ani_TouSmile()
	{
		BOSound.four_xiaonvhai_dianjixiao();
	}

	void Ani_EESmile()
	{
		BOSound.four_xiaonvhai_paoshaxiao();
	}
}
