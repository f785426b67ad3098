/*
 * Crab that walks sideways once the scene completes and can be knocked into a "kill" animation by
 * touch. OnWhenCompleteScene enables the wave animator and starts _WaitToActiveScene, which after
 * 0.5 s creates the RunAwayState and registers the touch handler. OnUpdate runs that state each
 * frame. A touch during "Crab_1" clears the current state to stop walking, and L5CrabAnimation's
 * completion event restores the stored one, so direction and target survive the pause.
 */
using UnityEngine;
using System.Collections;

public class L5Crab : L5TouchBase
{
	[SerializeField]
	L5Wave mWaveScript;	
	
	class RunAwayState : SCState<L5Crab>
	{
		private int mDirection= 1;
		
		private float speed = 0.7f;
		
		private float dest = 8;
		
		public override void Execute(L5Crab target)
		{
			target.transform.position += Vector3.right * Time.deltaTime * speed * mDirection;//横向运动
			if(Arrive(target.transform))
			{
				// Past ±7 (for example beyond 8 on the first run) it reverses and heads to a
				// random x in -2.1..2.1 at the slow speed.
				if(IsEdge(target.transform.position.x))
				{
					mDirection = -mDirection;
					dest = Random.Range(-2.1f,2.1f);
					speed = 0.7f;
				}
				else
				{
					if(Random.value > 0.5f )
					{
						mDirection = -1;
					}
					else 
					{
						mDirection = 1;
					}
					// At a middle stop it picks a random side and heads for x = ±8. Range(1,100)
					// gives 1..99, so 49 of 99 values pick speed 0.7 and the rest pick 3.5.
					dest = 8 * mDirection;
					if(Random.Range(1,100) < 50)
					{
						speed = 0.7f;
					}
					else 
					{
						speed = 3.5f;
					}
				}
			}
		}
		
		bool Arrive(Transform t)
		{
			if(mDirection > 0)
			{
				if(t.position.x > dest)
				{
					return true;
				}
			}
			if(mDirection < 0)
			{
				if(t.position.x < dest)
				{
					return true;
				}
			}
			return false;
		}
		
		bool IsEdge(float x)
		{
			if(x > 7 || x < -7)
			{
				return true;
			}
			return false;
		}
	}
	
	SCState<L5Crab> mCurrentState ;
	SCState<L5Crab> mStorageState ;
	
	/// <summary>
	/// Empty, so BoBeginning.Create runs from _WaitToActiveScene through base.OnCompleteFunction
	/// instead.
	/// </summary>
	protected override void OnCompleteFunction ()
	{
		#region @des 这里什么也不做，需要做的操作都在_waitToActiveScene中完成
		#endregion
	}

	IEnumerator _WaitToActiveScene ()
	{
		getAnimator().enabled = true;
		
		base.OnCompleteFunction ();
		
		yield return new WaitForSeconds(0.5f);
		mStorageState = new RunAwayState();
		mCurrentState =  mStorageState;
		ChangToState(_RunTouceBase,OnEmpty,OnEmpty,OnDoing);	
	}
	
	bool _RunTouceBase (Vector3 T)
	{
		if(CanTouchTime() && IsAnimation(getAnimator(), "Crab_1"))
		{
			mCurrentState = null;
			getAnimator().SetTrigger("kill");
		}
		return false;
	}
	public void _MSGAnimationComplete()
	{
		mCurrentState = mStorageState;
	}
	public override void OnWhenCompleteScene ()
	{
		mWaveScript.SendWaveAniamtorEnable();
		StartCoroutine(_WaitToActiveScene());
	}
	public override void OnUpdate ()
	{
		if(mCurrentState != null)
		{
			mCurrentState.Execute(this);
		}
	}
}
