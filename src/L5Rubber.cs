/*
 * Ball that jumps at random idle intervals and, when touched while idle, flies along one of three
 * iTween paths. The path tween moves a helper object. Each OnUpdate the ball eases toward that
 * helper and turns to face it while shrinking from scale 3 to 1. When the path ends, the ball
 * snaps back to where it started and replays the idle clip.
 */
using UnityEngine;
using System.Collections;

public class L5Rubber : L5TouchBase
{
	private const string fly = "fly";
	private const string jump = "jump";
	private const string ballIde = "ball_ide";
	
	bool mIsIdeState = false;
	
	float mInterval = 5;
	
	float mPreTime = 0f;
	
	private readonly string[] m_path = new string[]{
		"ball_path0",
		"ball_path1",
		"ball_path2"
	};
	private Vector3 m_prePosition ;
	private GameObject m_FollowTemp;
	private bool m_isFollowMe;
	
	protected override void MoveToCompleteShadow (float t = 0.4f)
	{
		OtherMoveToShadowAboutCollider2D(t);
	}
	public override void OnWhenCompleteScene ()
	{
		getAnimator().enabled = true;
		ChangToState(_TouceBaseDown,OnEmpty,OnEmpty,OnDoing);
		
		mIsIdeState = true;
	}
	public override void OnUpdate ()
	{
		if(mIsIdeState)
		{
			IdeUpdate();
		}
		
		FollowMeFromTemp();
	}
	
	bool _TouceBaseDown (Vector3 T)
	{
		if(CanTouchTime() && IsAnimation(getAnimator(),ballIde) )
		{
			setFly();
			// Restarts the idle timer so the next jump waits a full interval after the flight.
			ClearIntervalTime();
		}
		return false;
	}
	void IdeUpdate()
	{
		if(Time.time - mPreTime > mInterval)
		{
			mPreTime = Time.time;
			// Later waits are whole seconds from 8 to 14, since int Range excludes 15.
			mInterval = Random.Range(8,15);
			if(IsAnimation(getAnimator(),ballIde))
			{
				getAnimator().SetTrigger(jump);
				
				BOSound.five_piqiu_tantiao();
			}
		}
	}
	void ClearIntervalTime()
	{
		mPreTime = Time.time;
	}
	void setFly ()
	{
		m_prePosition = transform.position;
		
		getAnimator().SetTrigger(fly);
		
		if(m_FollowTemp == null)
		{
			// Created once and reused. It carries the path tween, so oncompletetarget is what
			// routes _oncomplete back to the ball.
			m_FollowTemp = new GameObject(name +"_follow");
		}
		m_FollowTemp.transform.position = m_prePosition;
		
		Hashtable mH = iTween.Hash(
			"path",iTweenPath.GetPath( m_path[Random.Range(0,m_path.Length)] ),
			"time",3,
			"oncomplete","_oncomplete",
			"oncompletetarget" , gameObject
		);
		
		iTween.MoveTo(m_FollowTemp , mH);
		
		BOSound.five_piqiu_feiwu();
		
		transform.localScale = Vector3.one * 3;
		
		Hashtable scH = iTween.Hash(
			"scale",Vector3.one,
			"time",1,
			"easetype",iTween.EaseType.linear,
			"oncomplete","_oncompleteScale"
		);
		
		iTween.ScaleTo(this.gameObject,scH);
		
		m_isFollowMe = true;
	}
	
	void _oncomplete()
	{
		m_isFollowMe = false;
		transform.localEulerAngles = Vector3.zero;
		getAnimator().Play(ballIde);
		transform.position = m_prePosition;
	}
	
	void _oncompleteScale()
	{
		transform.localScale = Vector3.one;
		// Stops tweens on the ball only; the path tween on the helper keeps running.
		iTween.Stop(gameObject);
	}
	
	void FollowMeFromTemp()
	{
		if(!m_isFollowMe)
		{
			return ;
		}
		
		Vector3 v = m_FollowTemp.transform.position;
		LookAtPosition(transform,transform.position,v);
		
		// The factor deltaTime*20 is about 0.33 at 60 fps, so the ball closes about a third of the
		// gap per frame.
		transform.position = Vector3.Lerp(transform.position,v,Time.deltaTime *20);
	}
	void LookAtPosition(Transform t,Vector2 p1 ,Vector2 p2)
	{
		float angle = Vector2.Angle(p2 - p1 , Vector2.right);
		// Vector2.Angle is unsigned (0..180), so the sign comes from y; heading from (0,0) to
		// (0,-1) gives -90 degrees.
		t.localEulerAngles = Vector3.forward * angle * (p2.y > p1.y ? 1 : -1 ) ;
	}
	void LookAtPosition(Transform t , Vector3 p1 , Vector2 p2)
	{
		LookAtPosition(t, new Vector2(p1.x, p1.y), p2);
	}
}
