/*
 * Touchable shrub: on scene completion it enables its animator, and each touch-down asks its
 * L4TreeOpenFlower to open flowers, but only while that component reports its idle state.
 */
using UnityEngine;

public class L4Shrub : L4TouchBase {


	private L4TreeOpenFlower _mTreeReally = null;

	private L4TreeOpenFlower getTreeReally()
	{
		if (_mTreeReally == null)
			_mTreeReally = GetComponentInChildren<L4TreeOpenFlower>();
		return _mTreeReally;
	}

	void setAnimtorEnable()
	{
		getAnimator().enabled = true;
	}

	void Judgeanimator()
	{
		if (ToolManagerBase.Single.getIsActiveScene())
		{
			setAnimtorEnable();
		}
	}

	public override void OnWhenCompleteScene()
	{
		setAnimtorEnable();
		ChangToState(_SelfTouchDown, OnEmpty, OnEmpty, OnDoing);
	}

	bool _SelfTouchDown(Vector3 T)
	{
		if (getTreeReally().IsSelfState())
		{
			getTreeReally().OpenFlower();
		}
		return false;
	}
}
