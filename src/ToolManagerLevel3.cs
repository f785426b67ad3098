/*
 * Level 3 tool manager. It reveals showToolList with blue or green effects and sends each revealed
 * tool MSGInitEvent. While tools remain, it plays a smile on the Ornament. The nested EventCenter
 * presents one tool: it pauses touch and shows a mask, moves and enlarges the tool, sends it an
 * animation message, then waits a fixed time or while an interrupt returns true. After that it
 * moves the tool back and resumes touch. Ring animations go to the shake system on m_shakeObject.
 */
using UnityEngine;
using System.Collections;

public class ToolManagerLevel3 : ToolManagerBase {
	
	[System.Serializable]
	public class EventCenter {
		public SpriteRenderer m_MaskLayer;
		
		private Transform mHandle;
		private DelegateVFromV eventComplete;
		private float mWaitAnimationTime = 0.5f;
		private float mDestX;
		private  float mDestY;
		
		private DelegateBFromV m_Interrupt;
		
		
		public void setHandle(MonoBehaviour m,Transform t, float nt, DelegateVFromV func, float px, float py ) {
			mHandle = t;
			eventComplete = func;
			mWaitAnimationTime = nt;
			
			mDestX = px;
			mDestY = py;
			m.StartCoroutine(HandleFuncing());
		}
		public void setInterrupt(DelegateBFromV t)
		{
			m_Interrupt = t;
		}

		IEnumerator HandleFuncing() {
			L3TouchBase.PauseTouch();
			m_MaskLayer.enabled = true;
			
			Vector3 mSourcePos = mHandle.position;
			Vector3 p = mSourcePos;
			// The tool is brought to z -10 before it moves; mSourcePos keeps the original z for
			// the return trip.
			p.z = -10.0f;
			mHandle.position = p;
			
			p.x = mDestX;
			p.y = mDestY;
			Vector3 mSourceScale = mHandle.localScale;

			iTween.MoveTo(mHandle.gameObject, p,0.5f);
			// Moves to (mDestX, mDestY) and scales to 1.5 times the size over 0.5 seconds,
			// matching the wait below.
			iTween.ScaleTo(mHandle.gameObject, (mSourceScale*1.5f),0.5f);
			BOSound.three_wupin_tanchu();
			yield return new WaitForSeconds(0.5f);
			
			mHandle.SendMessage("MSGAnimEvent",SendMessageOptions.DontRequireReceiver);
			
			if (m_Interrupt != null) {
				// Polled about every 0.16 seconds; the sequence continues once it returns false.
				while (m_Interrupt()) {
					yield return new WaitForSeconds(0.16f);
				}
			}
			else {
				yield return new WaitForSeconds( mWaitAnimationTime );
			}
			m_MaskLayer.enabled = false;

			iTween.MoveTo(mHandle.gameObject, mSourcePos,0.4f);
			iTween.ScaleTo(mHandle.gameObject, mSourceScale ,0.4f);
			// Waits slightly longer than the 0.4 second tweens, then writes the original position
			// and scale directly.
			yield return new WaitForSeconds(0.5f);
			mHandle.position = mSourcePos;
			mHandle.localScale = mSourceScale;
			L3TouchBase.ResumeTouch();
			
			if (eventComplete != null) {
				eventComplete();
			}
			// The interrupt is cleared after every sequence, so it must be set again before the
			// next one.
			setInterrupt(null);
		}
	}
	
	
	private static ToolManagerLevel3 _maneger = null;
	public static ToolManagerLevel3 Manager() {
		return _maneger;
	}
	static void Manager(ToolManagerLevel3 t) {
		_maneger = t;
	}
	
	public GameObject[] showToolList;
	
	public EventCenter mEventCenter;
	
	public GameObject m_shakeObject;
	
	void OnDestroy(){
		
		L3TouchBase.CleartoolScript();
	}
	
	
	protected override void Start() {
		base.Start();
		Manager(this);
		setSomeAppearTools(showToolList);
		setSomeAppearEffect( new ToolManagerBase.EffectType[]{
			ToolManagerBase.EffectType.EffectBlue, 
			ToolManagerBase.EffectType.EffectGreed});
		MSGToAppeatNextTool();
	}
	
	protected override void AppearNextTool() {
		base.AppearNextTool();
		// base.AppearNextTool may have just marked the scene complete; in that case the smile is
		// skipped.
		if (Ornament.getInstance () != null
			&& !getIsCompleteScene ()) {
			Ornament.getInstance().PlaySmileLook ();
		}
	}
		
	protected override void AppearNextToolLater(GameObject g) {
		g.SendMessage("MSGInitEvent");
	}
	
	
	public void setHandleAnimtion(Transform t, float nt = 1.5f, float px = 0, float py = 0) {
			mEventCenter.setHandle(this, t,nt, HandleAnimtionComplete,px,py);
	}
	
	/// <summary>
	/// The interrupt replaces the fixed wait, and the destination is the origin.
	/// </summary>
	public void setHandleAnimtion(Transform t, DelegateBFromV isInterrupt) {
		mEventCenter.setInterrupt(isInterrupt);
		setHandleAnimtion(t, 1.5f, 0, 0);
	}
	
	
	
	private void HandleAnimtionComplete() {
		
	}
	
	public void setRingAnimation(Transform t, DelegateVFromV oncomplete) {
			L3ShakeSystem  L3SS = L3ShakeSystem.get(m_shakeObject);
			L3SS.setRing(t, oncomplete);
	}
}
