/*
 * Shows a rainbow that fades its alpha, spins upright when shown, and drifts left and wraps around
 * once the move stage starts. Finishing placement passes BecomeShowState to BoBeginning as the
 * callback. Awake stores the instance statically so other scripts can reach it and call
 * setIsMoveStage. After that call, each OnUpdate shifts the object.
 */
using UnityEngine;
using System.Collections;

public class L4Rainbow : L4TouchBase {

	[SerializeField]
	private SpriteRenderer _mSprite;
	[SerializeField]
	private SpriteRenderer mx_maskBackGround;

	public Transform mx_left;
	public Transform mx_right;

	bool m_isMoveStage = false;


	/// <summary>
	/// Holds the most recent instance to run Awake; getInstance returns null before any has run.
	/// </summary>
	private static L4Rainbow _single = null;

	override protected void OnCompleteFunction()
	{
		BoBeginning.Create(gameObject, BecomeShowState);
	}
	override protected void Awake()
	{
		base.Awake();
		_single = this;
	}
	public override void OnUpdate()
	{
		UpdateMoveStage();
	}
	public static L4Rainbow getInstance()
	{
		return _single;
	}
	public void BecomeSlowlyDisappear(float f = 1f, float t = 0f, float time = 1.5f)
	{
		// iTween calls _transformation by name with each interpolated value, so the defaults fade
		// alpha from 1 to 0 over 1.5 s.
		Hashtable ht = iTween.Hash("from",f , "to", t, "time", time, "onupdate", "_transformation");
		iTween.Stop(gameObject);
		iTween.ValueTo(gameObject, ht);
	}
	public void BecomeShowState()
	{
		setSpriteColor(1);
		mx_maskBackGround.enabled = true;
		// Starts at -180 degrees about z so that RotateTo turns it back to zero over 2.5 s.
		_mSprite.transform.localEulerAngles = new Vector3(0f, 0f, -180f);
		iTween.RotateTo(_mSprite.gameObject, Vector3.zero, 2.5f);

		if (IsInsideScreen())
		{
			BOSound.four_caihong();
		}
	}
	public void setIsMoveStage()
	{
		m_isMoveStage = true;
	}
	void _transformation(float t)
	{
		setSpriteColor(t);
	}
	void setSpriteColor(float t)
	{
		if (_mSprite)
		{
			Color c = _mSprite.color;
			c.a = t;
			_mSprite.color = c;
		}
	}

	void UpdateMoveStage()
	{
		if (!m_isMoveStage)
		{
			return;
		}
		transform.position -= Vector3.right * Time.deltaTime * 0.15f;
		// Once the right edge is 0.2 past the left screen edge, it jumps right by full width plus
		// 6; with half width 5 that is 16 units.
		if (mx_right.position.x < -Singleton<CameraScript>.Single.getHalfWidth() - 0.2f)
		{
			transform.position += Vector3.right * (Singleton<CameraScript>.Single.getHalfWidth() * 2 + 6f);
		}
	}

	bool IsInsideScreen()
	{
		float _halfx = Singleton<CameraScript>.Single.getHalfWidth();
		// Counts as visible unless the whole span lies past one side of the screen.
		if (mx_left.position.x > _halfx ||
			mx_right.position.x < -_halfx)
		{
			return false;
		}
		return true;
	}

}
