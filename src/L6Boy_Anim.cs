/*
 * Animation event receivers for the sea boy's deep-breath and surfacing sounds; the other two
 * handlers are empty.
 */
using UnityEngine;

/// <summary>
/// L6BOY  动画脚本
/// </summary>
public class L6Boy_Anim : MonoBehaviour 
{
	
	void Start () 
	{
	}
	
	void AniSound_Bighuxi()
	{
		BOSound.six_xiaonanhai_shenhuxi();
	}
	void AniSound_Up()
	{
		BOSound.six_xiaonanhai_shangfu();
	}
	void AniSound_UpLaterhuxi()
	{
		
	}
}
