/*
 * Shared behavior for the two children. After BecomeActiveSelf they idle and play a random idle
 * clip every 12 to 19 seconds. A tap switches to a two-second run with a random blend value, after
 * which they return to idle. OnUpdate runs the current state function, and subclasses supply the
 * idle clip names and a hook called at run start.
 */
using UnityEngine;

public abstract class L4TwoBabyActive : BoTouchBase
{
	protected string[] m_animationState;

	float[] m_runStateValue = {0.0f,0.5f,1.0f};

	DelegateVFromV mstate_function;

	float m_Time = 0.0f;

	float m_ITime = 12.0f;

	protected abstract void setIdeStateAnimationclip();

	protected override void Awake ()
	{
		InitTouchEvent();
		setIdeStateAnimationclip();
	}

	public override void OnUpdate ()
	{
		base.OnUpdate();
		if(mstate_function!= null)
			mstate_function();
	}

	bool _TouchHappy(Vector3 pos)
	{
		if(CanTouchTime()){
			EnterRun();
		}
		return false;
	}

	public void BecomeActiveSelf()
	{
		getAnimator().enabled=true;
		EnterIdle();
	}

	void EnterIdle()
	{
		ChangToState(_TouchHappy,OnEmpty,OnEmpty,OnDoing);
		mstate_function = IdleState;
		m_Time = Time.time;
		getAnimator().Play("idle");
	}

	void IdleState()
	{
		if(Time.time - m_Time>m_ITime)
		{
			m_Time = Time.time;
			// The int overload of Random.Range excludes 20, so the next wait is a whole number
			// from 12 to 19 seconds.
			m_ITime = Random.Range(12,20);
			getAnimator().Play(m_animationState[Random.Range(0,m_animationState.Length)]);
		}
	}

	void EnterRun()
	{
		// Touch is reset here, and EnterIdle reinstalls _TouchHappy when the run ends.
		InitTouchEvent();
		mstate_function = RunState;
		getAnimator().Play("run");
		// Picks 0, 0.5 or 1 for the animator's state float, which the BeginPlayRunState overrides
		// read back.
		getAnimator().SetFloat("state",m_runStateValue[Random.Range(0,m_runStateValue.Length)]);
		m_Time = Time.time;
		BeginPlayRunState();
	}

	protected virtual void BeginPlayRunState()
	{

	}

	void RunState()
	{
		if(Time.time - m_Time>2.0f)
		{
			EnterIdle();
		}
	}
}
