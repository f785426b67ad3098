/*
 * Touchable tree: on scene completion it enables its animator, and each touch-down asks the
 * L4TreeOpenFlower on its first child to open flowers, but only while that component reports idle.
 */
using UnityEngine;

public class L4Tree : L4TouchBase {
	private L4TreeOpenFlower _mTreeReally = null;
	private L4TreeOpenFlower getTreeReally()
	{
		if (_mTreeReally == null)
			_mTreeReally = transform.GetChild(0).GetComponent<L4TreeOpenFlower>();
		return _mTreeReally;
	}
	override protected void MoveToCompleteShadow(float t = 0.4f)
	{
		OtherMoveToShadowAboutCollider2D(t);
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
}
