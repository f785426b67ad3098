/*
 * Coral that swaps mx_Current for mx_Really after the scene completes. A touch in "Coral_1" fires
 * "state" and emits 50 bubbles 0.8 s later. It shows a lock during touches while IsnotPayment
 * holds. Its completion step passes BoBeginning.Create a callback that re-enables every renderer
 * in m_Render.
 */
using UnityEngine;

/// <summary>
///l6
/// </summary>
public class L6Coral : L6TouchBase
{
	public GameObject mx_Current;
	public GameObject mx_Really;
	
	public SpriteRenderer[] m_Render;
	
	public ParticleSystem m_cuipaopao ;
	
	private Animator m_Animator;
	
	private GameObject mIapLock;
	
	protected override void OnCompleteFunction ()
	{
		BoBeginning.Create(gameObject ,delegate{
			foreach(SpriteRenderer var in m_Render)
			{
				var.enabled = true;
			}
		});
	}
	
	protected override void MoveToCompleteShadow (float t = 0.4f)
	{
		OtherMoveToShadowAboutCollider2D(t);
	}
	
	public override void OnWhenCompleteScene ()
	{
		mx_Current.SetActive(false);
		mx_Really.SetActive(true);
		ChangToState(_Click,OnEmpty,OnEmpty,OnDoing);
	}
	
	bool _Click (Vector3 T)
	{
		if(CanTouchTime() && IsAnimation(getAnimator(),"Coral_1"))
		{
			getAnimator().SetTrigger("state");
			// Play is invoked by name after 0.8 s, so the bubbles come after the trigger rather
			// than with it.
			Invoke("Play",.8f);
			
			BOSound.six_shanhu_pengzhang();
		}
		
		return false;
	}
	
	Animator getAnimator()
	{
		if(!m_Animator)
		{
			// Taken lazily from mx_Really; inside this class it hides the inherited lookup.
			m_Animator = mx_Really.GetComponent<Animator>();
		}
		return m_Animator;
	}
	void Play()
	{
		m_cuipaopao.Emit(50);
		
		BOSound.six_shanhu_tupaopao();
	}
	
	void Stop()
	{
		m_cuipaopao.enableEmission = false;
	}
	
	public override bool OnTouchDown (Vector3 T)
	{
		if(IsnotPayment())
		{
			if(mIapLock == null)
			{
				// Fetched once and kept; shown on each touch-down and hidden on touch-up.
				mIapLock = SCUtil.get("Lock");
				mIapLock.transform.parent = transform;
				mIapLock.transform.localPosition = new Vector3(.6f,1f,-5f);
				
				Resources.UnloadUnusedAssets();
			}
			mIapLock.SetActive(true);
		}
		
		return base.OnTouchDown (T);
	}
	
	protected override void OnTouchBaseUp (Vector3 T)
	{
		if(IsnotPayment() && mIapLock != null)
		{
			mIapLock.SetActive(false);
		}
		base.OnTouchBaseUp (T);
	}
}
