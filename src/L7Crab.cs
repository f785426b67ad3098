/*
 * A crab driven by a per-update state delegate: it strolls to random x targets, and a tap makes it
 * play Crab_2 for 2 to 4 seconds, then sprint to the -10 or 7 edge before strolling again.
 */
using UnityEngine;

public class L7Crab : L7TouchBase
{
	DelegateVFromV mstateFunction = null;

	protected override void MoveToCompleteShadow(float t = 0.4f)
	{OtherMoveToShadowAboutCollider2D(t);}


    public override void OnWhenCompleteScene()
    {
        EnterFree();
    }

	public override void OnUpdate ()
    {
		base.OnUpdate ();
		if (mstateFunction != null)
		{mstateFunction();}
	}

	Vector3 m_destion = Vector3.zero;
	float m_speed = 1;

	void Free()
	{
		Vector3 T = transform.position;

		if (Vector3.Distance(T, m_destion) < 0.1f)
		{
			// The int overload gives an offset of -10 to 9, then the clamp keeps x within -10 to
			// 7.
			T.x += Random.Range(-10, 10);
			T.x = Mathf.Clamp(T.x, -10, 7);
			m_destion = T;
			m_speed = Random.Range(0.5f, 1);

			getAnimator().speed = 1;
		}

		transform.position = Vector3.MoveTowards(transform.position, m_destion, Time.deltaTime * m_speed);
	}

	bool FreeClick(Vector3 T)
	{
		EnterRunaway();
		return false;
	}

	void EnterFree()
	{
		mstateFunction = Free;
		getAnimator().Play("Crab_1");
		// A target equal to the current position makes Free pick a new one on the next update,
		// which also puts animator speed back to 1.
		m_destion = transform.position;

		ChangToState(FreeClick, OnEmpty, OnEmpty, OnDoing);
	}

	void EnterRunaway()
	{
		getAnimator().Play("Crab_2");
		mstateFunction = null;

		InitTouchEvent();
		Invoke("EnterRunawaying", Random.Range(2, 5));
	}

	void EnterRunawaying()
	{
		getAnimator().Play("Crab_1");
		
		Vector3 v = transform.position;
		
		if (Random.value > 0.5f) v.x = -10;
		else v.x = 7;
		
		m_destion = v;

		mstateFunction = Runawaying;
		
		// The int overload yields 3 or 4, used for both movement and animation speed.
		float sp = Random.Range(3, 5);
		m_speed = sp;
		getAnimator().speed = sp;

		Sound_Runaway_Begin();
	}
	
	void Runawaying()
	{
		transform.position = Vector3.MoveTowards(transform.position, m_destion, Time.deltaTime * m_speed);
		if (Vector3.Distance(transform.position, m_destion) < 0.1f)
		{
			EnterFree();
			Sound_Runaway_Stop();
		}
	}
	void Sound_Runaway_Begin()
	{ BOSound.seven_panxie_zoulu(true); }

	void Sound_Runaway_Stop()
	{ BOSound.seven_panxie_zoulu_Stop(); }


}
