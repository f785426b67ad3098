/*
 * Animation event receivers for the boy: drinking and smiling sounds, a switch to "L5_shuijiao"
 * after drinking, and a sound stop on destroy.
 */
using UnityEngine;

public class L5_BoyAnim : MonoBehaviour
{
	Animator mAnimtor ;
	
	void AniSound_DrinkShow()
	{
		BOSound.five_xiaohai_guozhichuxian();
	}
	
	void AniSound_Drinking()
	{
		BOSound.five_xiaohai_heiguozhi();
	}
	void AniSound_Smile()
	{
		BOSound.five_xiaohai_xiao();
	}
	
	void OnDestroy()
	{
		BOSound.five_xiaohai_tingyinyue_Stop();
	}
	
	void Ani_DrinkingComplete ()
	{
		// Uses the animator fetched in Start.
		mAnimtor.Play("L5_shuijiao");
	}
	void Start () 
	{
		mAnimtor = GetComponent<Animator>();
	}
}
