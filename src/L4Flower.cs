/*
 * Makes a flower tool that, once its scene completes, swaps its avatar for the real flower, runs
 * its animator, and reports each tap's position to the level-4 tool manager with a sound. Its
 * animator is also switched on at Awake when the scene is already active. It moves to its shadow
 * through the collider-based variant.
 */
using UnityEngine;

public class L4Flower : L4TouchBase
{
	public GameObject mReallyFlower;

	public GameObject mAvatar;

	protected override void Awake ()
	{
		base.Awake ();
		Judgeanimator();
	}

	protected override void MoveToCompleteShadow(float t = 0.4f)
	{
		OtherMoveToShadowAboutCollider2D(t);
	}

	public override void OnWhenCompleteScene()
	{

		if(mAvatar){
		Destroy(mAvatar);
		}
		if(mReallyFlower){
		mReallyFlower.SetActive(true);
		}
		setAnimtorEnable();
		ChangToState(_SelfTouchDown,OnEmpty,OnEmpty,OnDoing);
	}

	bool _SelfTouchDown(Vector3 T)
	{
		if(Debug.isDebugBuild){
		Debug.Log("flower XXX >= "+name);
		}
		ToolManagerLevel4.getInstance().OnClickSmallFlower(transform.position);

		BOSound.four_duohua_dianji();
		return false;
	}

	void setAnimtorEnable()
	{
		if(!getAnimator().enabled){
		getAnimator().enabled=true;
		}
	}

	void Judgeanimator()
	{
		if(ToolManagerBase.Single.getIsActiveScene())
		{
			setAnimtorEnable();
		}
	}

}
