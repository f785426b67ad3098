/*
 * Parameterless handlers reached by name. AnimBoySweet asks the level-4 tool manager to sprinkle
 * sweets with true, and the smile handlers play a sound.
 */
using UnityEngine;

public class BoyAndGirlAnimation : MonoBehaviour
{

}

public class L4BoyAnimation :BoyAndGirlAnimation
{
	void AnimBoySweet()
	{
		ToolManagerLevel4.getInstance().SprinklingSweet(true);
	}

	void Ani_ClickBengDa()
	{
	}

	void Ani_CiSmile()
	{
		BOSound.four_xiaonanhai_paoshaxiao();
	}

	void Ani_BengDaSmile()
	{
		BOSound.four_xiaonanhai_paoshaxiao();
	}
}
