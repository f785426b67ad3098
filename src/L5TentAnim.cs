/*
 * Animation event receivers for the tent: door open and close sounds, and a balloon burst that
 * copies mI_Qiqiu at a fixed position.
 */
using UnityEngine;
/// <summary>
/// 帐篷动画脚本
/// </summary>
public class L5TentAnim : MonoBehaviour 
{	
	public ParticleSystem mI_Qiqiu;
	void _AnimSprayTheBalloon()
	{
		GameObject mg = Instantiate(mI_Qiqiu.gameObject) as GameObject;
		setQiqiuPosition(mg.transform);
		// Each copy is destroyed after 15 s, so repeated bursts don't pile up.
		Destroy(mg , 15);
		
		BOSound.five_qiqiu_maochulai();
	}
	
	void Ani_OpenSound()
	{
		BOSound.five_zhangpeng_kaimen();
	}
	void Ani_CloseSound()
	{
		BOSound.five_zhangpeng_guanmen();
	}
	void setQiqiuPosition(Transform T)
	{
		T.position = new Vector3(2.718785f,0,-1);
	}
}
