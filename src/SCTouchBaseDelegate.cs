/// <summary>
/// Routes the four touch handlers through a swappable set of delegates, so a state change is
/// ChangToState with new callbacks rather than a new subclass. _mEventCall stays null until
/// InitTouchEvent or ChangToState runs, and a touch arriving before that throws a
/// NullReferenceException. InitTouchEvent installs OnEmpty, whose false return keeps a press from
/// starting, so move and up are not reached until real callbacks replace it.
/// </summary>
public class SCTouchBaseDelegate:SCTouchBase2D{
	
	protected delegate bool OnTouchEventCall(UnityEngine.Vector3 T);
	
	protected delegate void OnTouchOverCall(UnityEngine.Vector3 T);

	protected class TouchEvent{
		
		public OnTouchEventCall onDown;
		public OnTouchEventCall onMove;
		public OnTouchEventCall onUp;
		public OnTouchOverCall onOver;
		
		public TouchEvent(OnTouchEventCall t1,OnTouchEventCall t2,OnTouchEventCall t3,OnTouchOverCall t0){
			onDown=t1;
			onMove=t2;
			onUp=t3;
			onOver=t0;
		}

	}

	private  TouchEvent _mEventCall;

	protected void InitTouchEvent(){
		ChangToState (new TouchEvent (
			new OnTouchEventCall (OnEmpty),
			new OnTouchEventCall (OnEmpty),
			new OnTouchEventCall (OnEmpty),
			new OnTouchOverCall (OnDoing)));
	}

	protected void ChangToState(TouchEvent t){
		_mEventCall = t;
	}
	
	protected void ChangToState(OnTouchEventCall t1,OnTouchEventCall t2,OnTouchEventCall t3,OnTouchOverCall t){
		TouchEvent e = new TouchEvent (t1, t2, t3, t);
		ChangToState (e);
	}
	
	public override bool OnTouchDown(UnityEngine.Vector3 T){
		return _mEventCall.onDown (T);
	}
	
	public override bool OnTouchMove(UnityEngine.Vector3 T){
		return _mEventCall.onMove (T);
	}
	
	public override bool OnTouchUp(UnityEngine.Vector3 T){
		return _mEventCall.onUp (T);
	}
	
	public override void OnTouchOver(UnityEngine.Vector3 T){
		_mEventCall.onOver (T);
	}
		
	protected bool OnEmpty(UnityEngine.Vector3 T){
		
		return false;
	}
	
	
	protected void OnDoing(UnityEngine.Vector3 T){
		
	}
}
