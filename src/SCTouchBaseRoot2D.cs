/*
 * Reads the primary pointer once per frame, picks the object under it on press, and forwards that
 * press, its moves and its release to that object until release. A static table of listeners gets
 * first claim on each press; otherwise Physics2D.OverlapPoint finds the collider, and its
 * component becomes _single, which the move and up paths reuse. A global mode and a per-object
 * state are ANDed to decide whether a press is accepted.
 */
using UnityEngine;

public class SCTouchBaseRoot2D : SCGameBase {
	protected const int MAX_LISTEN = 100;
	/// <summary>
	/// Slots are scanned from 99 down to 0, so a higher slot wins when two listeners would both
	/// claim a point.
	/// </summary>
	private static EventListenerTouch[] mEventListenerTouch=new EventListenerTouch[MAX_LISTEN];
	private static int ggstate = 1;
	private int sstate = 1;
	private static bool getEventListener(Vector3 T){
		int ix = MAX_LISTEN;
		while (ix-->0) {
			if(mEventListenerTouch[ix]!=null){
				EventListenerTouch et=mEventListenerTouch[ix];
				if(et.ListenerTouchDown(T)){
					return true;
				}
			}
		}
		return false;
	}

	public static void RegisterListenerTouch(EventListenerTouch t,int i){
		// The slot is the negated argument, clamped: i = -5 uses slot 5, any positive i lands in
		// slot 0, and an occupied slot is overwritten.
		int ix = Mathf.Clamp (-i, 0, MAX_LISTEN - 1);
		mEventListenerTouch [ix] = t;
	}

	/// <summary>
	/// Takes the highest free slot, so the first listener added this way sits in slot 99 and is
	/// asked first; with all 100 slots full the listener is dropped.
	/// </summary>
	public static void RegisterListenerTouch(EventListenerTouch t){
		int ix = MAX_LISTEN;
		while (ix-->0) {
			if(mEventListenerTouch[ix]==null){
				mEventListenerTouch[ix]=t;
				break;
			}
		}
	}

	protected Collider2D SCollider2D{
		get{
			if(base.collider2D==null){
			}
			return base.collider2D;
		}
	}
	public void CloseTouchEvent(){
		SCollider2D.enabled=false;
	}

	public void OpenTouchEvent(){
		SCollider2D.enabled=true;
	}

	public static int GGState{
		get
		{
			return ggstate;
		}
	}

	public static void SetRunningMode(){
		ggstate = 1;
	}

	public static void SetPauseMode(){
		ggstate = 2;
	}

	public static void SetNothingMode(){
		ggstate = 0;
	}

	public static void SetCustomMode(int x){
		ggstate = x;
	}

	public void SetStateRunning(){
		sstate = 1;
	}

	public void SetStatePause(){
		sstate = 2;
	}

	public void SetStateNothing(){
		sstate = 0;
	}

	public void SetStateAlling(){
		sstate = 3;
	}

	public void SetStateCustom(int x){
		sstate = x;
	}

	protected virtual void OnTouchBaseDown(Vector3 T){
	}

	protected virtual void OnTouchBaseMove(Vector3 T){

	}

	protected virtual void OnTouchBaseUp(Vector3 T){
	}

	public virtual void OnUpdate(){
	}

	/// <summary>
	/// Shared by every instance so only the first Update in a frame reads input; LateUpdate clears
	/// it for the next frame.
	/// </summary>
	static bool usedTouch = false;

	private static SCTouchBaseRoot2D _single = null;
	
	private static bool JudgeRayHitGloal(Vector3 mousePosition){
		Vector3 worldPos = Camera.main.ScreenToWorldPoint (mousePosition);
		if (getEventListener (worldPos)) {
						return true;
				}
		Collider2D res = Physics2D.OverlapPoint (worldPos);
		if (res != null) {
			_single=res.gameObject.GetComponent<SCTouchBaseRoot2D>();
		} 
		return true;
	}

	private static void JudgeRay2ButtonDownGloal(Vector3 mouse){
		if(!JudgeRayHitGloal(mouse)){
						return;
				}
		if (_single != null) {
						_single.JudgeRay2ButtonDown (mouse);
				}
	}

	private static void JudgeRay2ButtonGloal(Vector3 mouse){
		if (_single != null) {
			_single.JudgeRay2Button (mouse);
		}
	}

	private static void JudgeRay2ButtonUpGloal(Vector3 mouse){
		if (_single != null) {
			_single.JudgeRay2ButtonUp (mouse);
		}
		// Cleared on release so moves after it reach no object until a new press picks one.
		_single=null;
	}
	
	private void JudgeRay2ButtonDown(Vector3 mouse){
		// Example: an object set to 3 (SetStateAlling) under pause mode 2 gives 3 & 2 = 2 and
		// still reacts; one set to 1 gives 0 and ignores the press; mode 0 blocks every object.
		if ((sstate & ggstate) == 0) {
						return;
				}
		OnTouchBaseDown (mouse);
	}
	
	private void JudgeRay2Button(Vector3 mouse){
		OnTouchBaseMove (mouse);

	}
	
	private void JudgeRay2ButtonUp(Vector3 mouse){
		OnTouchBaseUp (mouse);
	}

	protected bool JudgeRayHitButton(Vector3 mousePosition){
		Vector3 worldPos = Camera.main.ScreenToWorldPoint (mousePosition);
		if(collider2D.OverlapPoint(worldPos)){
			return true;
		}
		return false;
	}

	private void Start(){
	}


	void Update(){
		
		if (!usedTouch) {
		usedTouch = true;
		if (Application.platform == RuntimePlatform.IPhonePlayer || 
		    Application.platform == RuntimePlatform.Android) {
			// Only the first touch is followed; other fingers are ignored.
			if (Input.touchCount > 0)
			{
				TouchPhase p=Input.GetTouch(0).phase;
				Vector3 mouse=Input.GetTouch(0).position;
				switch(p){
				case TouchPhase.Began:
					JudgeRay2ButtonDownGloal(mouse);
					break;
				case TouchPhase.Moved:
				case TouchPhase.Stationary:
					JudgeRay2ButtonGloal(mouse);
					break;
				case TouchPhase.Ended:
				case TouchPhase.Canceled:
					JudgeRay2ButtonUpGloal(mouse);
					break;
				}
			}
		}else 
		if (Input.GetMouseButtonDown(0))
		{
			JudgeRay2ButtonDownGloal(Input.mousePosition);
		}else if(Input.GetMouseButton(0)){
			JudgeRay2ButtonGloal(Input.mousePosition);
		}else if(Input.GetMouseButtonUp(0)){
			JudgeRay2ButtonUpGloal(Input.mousePosition);
		}
		}
		OnUpdate ();

	}

	void LateUpdate(){
		if (usedTouch) {
						usedTouch = false;
				}
	}
}
