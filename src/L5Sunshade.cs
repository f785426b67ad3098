/*
 * Umbrella that toggles open and closed on touch, choosing the trigger from the current animator
 * state.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// 5
/// </summary>
public class L5Sunshade : L5TouchBase
{
	[System.Serializable]
	public class EventSanXingXing
	{
		public ParticleSystem m_ParticleSystem ;
		/// <summary>
		/// Not a MonoBehaviour, so L5Sunshade runs it with its own StartCoroutine. It waits 0.5 s,
		/// then plays a sound and emits 100 particles.
		/// </summary>
		public IEnumerator Emit()
		{
			yield return new WaitForSeconds(0.5f);
			
			BOSound.five_san_xingxing() ;
			
			m_ParticleSystem.Emit(100);
		}
	}
	public EventSanXingXing m_xinxing;
	
	private const string openState = "openstate";
	private const string closeState = "closestate";
	
	public override void OnWhenCompleteScene ()
	{
		getAnimator().enabled = true;
		ChangToState(_OpenCloseState,OnEmpty,OnEmpty,OnDoing);
	}
	
	protected override void MoveToCompleteShadow (float t = 0.4f)
	{
		OtherMoveToShadowAboutCollider2D(t);
	}
	
	bool _OpenCloseState (Vector3 T)
	{
		if(!CanTouchTime())
		{
			return false;
		}

		// Touches in any other state, such as mid-transition, do nothing. Closing from Sunshade_2
		// also starts the particle burst.
		if(IsAnimation(getAnimator(),"Sunshade_1"))
		{
			getAnimator().SetTrigger(openState);
			
			BOSound.five_san_shoulong();
		}
		else if(IsAnimation(getAnimator() , "Sunshade_2"))
		{
			getAnimator().SetTrigger(closeState);
			BOSound.five_san_chengkai();
			
			StartCoroutine( m_xinxing.Emit() );
		}

		return false;
	}

}
