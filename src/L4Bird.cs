/*
 * Drives a bird that drifts left, wraps back to the right edge and now and then darts a short way
 * right. A tap plays a reaction and then resumes drifting. OnUpdate runs whichever state function
 * mstate_function holds, so clearing it freezes movement. The click reaction is sequenced by
 * Invoke calls, which find methods by their string names.
 */
using UnityEngine;

public class L4Bird : L4TouchBase 
{
	DelegateVFromV mstate_function;

	Vector3 m_position;

	float m_freeTime;

	float m_speed = 0.3f;

	public override void OnWhenCompleteScene ()
	{
		Animator T = getAnimator();
		if(T){
			T.enabled=true;
		}
		EnterFreeState();
		// This zeroes the time that EnterFreeState just set, so the first dash check fires once
		// the game clock passes 12 seconds.
		m_freeTime = 0.0f;
	}

	bool _OnActiveTouchDown(Vector3 T)
	{
		if(!CanTouchTime())
			return false;
		EnterClickState();
		return false;
	}

	public override void OnUpdate ()
	{
		base.OnUpdate();
		if(mstate_function!=null)
		{
			mstate_function();
		}
	}

	void EnterFreeState()
	{
		getAnimator().Play("bird");
		mstate_function = FreeState;
		ChangToState(_OnActiveTouchDown,OnEmpty,OnEmpty,OnDoing);

		m_freeTime = Time.time;
		m_position = transform.position;
		m_position.x = -8.5f;
	}

	void FreeState()
	{
		Vector3 T = transform.position;
		transform.position = Vector3.MoveTowards(T,m_position,Time.deltaTime*m_speed);
		// The arrival test uses T, the position before this frame's step.
		if(Vector3.Distance(T,m_position)<0.1f){
			// A speed above 1 means a dash just ended, so the bird aims back at x = -8.5 at the
			// slow speed. Otherwise the slow drift has reached its target and the bird jumps to x
			// = 8.5, keeping that target.
			if(m_speed>1f){
				m_position.x = -8.5f;
				m_speed = 0.3f;
			}else{
				ReflushPosition();
			}
		}
		// Every 12 seconds, if x lies between -5 and 2, the bird dashes 2 units right at speed 2;
		// for example, at x = 0 the target becomes x = 2.
		if(Time.time-m_freeTime>12)
		{
			m_freeTime = Time.time;
			if(transform.position.x<2.0f)
			{
				if(transform.position.x>-5.0f){
					m_position.x = transform.position.x+2.0f;
					m_speed = 2.0f;
				}
			}
		}
	}

	void EnterClickState()
	{
		// Nulling the state function stops FreeState's movement until EndClickState runs 5 seconds
		// later.
		mstate_function=null;
		getAnimator().Play("bird_1",0);
		Invoke("PlaySound_OnClick",0.4f);
		Invoke("PlaySound_Piao",1f);
		InitTouchEvent();
		Invoke("EndClickState",5.0f);
	}

	void ClickState()
	{

	}

	void EndClickState()
	{
		ReflushPosition();
		EnterFreeState();
	}

	void ReflushPosition()
	{
		Vector3 t = transform.position;
		t.x = 8.5f;
		transform.position = t;
	}

	void PlaySound_OnClick()
	{
		BOSound.four_xiaoniao_peng();
	}

	void PlaySound_Piao()
	{
		BOSound.four_xiaoniao_piao();
	}
}
