/*
 * Extends the base drop check so that a correctly placed piece takes its shadow's rotation, moves
 * onto the shadow and then plays a BoBeginning effect. A static cache of every BoTouchBase in the
 * scene lets all touch input be closed or reopened at once.
 */
using UnityEngine;

public class L3TouchBase : BoTouchBase {

	/// <summary>
	/// When the base check returns true, the rotation is copied before the move starts, so the
	/// piece lands already aligned. The result is passed back unchanged.
	/// </summary>
	protected override bool JudgeIsnotCorrectPosition(Vector3 T)
	{
		bool b = base.JudgeIsnotCorrectPosition(T);
		if(b){
			setRotation(Shadow);
			WaitToMoveToShadowComplete(OnCompleteFunction);
		}

		return b;
	}

	protected virtual void OnCompleteFunction()
	{
		BoBeginning.Create(this.gameObject);
	}

	protected bool IsTouchEnable()
	{
		return collider2D.enabled;

	}

	void setRotation(GameObject g)
	{
		this.transform.rotation = g.transform.rotation;
	}

	static BoTouchBase[] m_MaintoolScript = null;

	/// <summary>
	/// Scans the scene on the first call only. Objects created later are missing until
	/// CleartoolScript empties the cache, and entries destroyed since the scan compare equal to
	/// null, so the loops below skip them.
	/// </summary>
	static BoTouchBase[] getToolScript()
	{
		if(m_MaintoolScript==null)
		{
			m_MaintoolScript = FindObjectsOfType(typeof(BoTouchBase)) as BoTouchBase[];
		}
		return m_MaintoolScript;
	}

	public static void PauseTouch()
	{
		foreach(BoTouchBase T in getToolScript())
		{
			if(T!=null)
			{
				T.CloseTouchEvent();
			}
		}
	}

	public static void ResumeTouch()
	{
		foreach(BoTouchBase T in getToolScript())
		{
			if(T!=null)
			{
				T.OpenTouchEvent();
			}
		}
	}

	public static void CleartoolScript()
	{
		m_MaintoolScript = null;
	}
}
