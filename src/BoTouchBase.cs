using UnityEngine;
using System.Collections;

/// <summary>
/// A piece that is dragged onto its shadow, and the base of the characters that react to taps.
/// A drop counts when the shadow's position lies inside this piece's collider; any other drop
/// flies the piece back to where it was picked up.
/// </summary>
public class BoTouchBase : SCTouchBaseDelegate {

	public GameObject Shadow;

	public delegate void WaitToDoSomething();

	private Vector3 mPickPosition;
	private bool mSentNextTool = false;
	private float mTouchTime = 0;
	private Animator mAnimator;
	private static Material mShadowMaterial;

	protected virtual void Awake() {
		InitTouchEvent();
	}

	/// <summary>
	/// The manager calls it just before it shows this piece; the shadow shows until the piece is
	/// placed.
	/// </summary>
	public virtual void OnWhenBeginShowing(int index) {
		HideTheShadowObject(true);
	}

	/// <summary>
	/// Sent by the manager once the piece shows: dragging starts.
	/// </summary>
	void MSGInitEvent() {
		ChangToState(new SCTouchBaseDelegate.TouchEvent(OnDragDown, OnDragMove, OnDragUp, OnDragOver));
	}

	private bool OnDragDown(Vector3 T) {
		mPickPosition = transform.position;
		return true;
	}

	private bool OnDragMove(Vector3 T) {
		T.z = transform.position.z;
		transform.position = T;
		return true;
	}

	private bool OnDragUp(Vector3 T) {
		return JudgeIsnotCorrectPosition(T);
	}

	private void OnDragOver(Vector3 T) {
		BOSound.tiezi_daojusongkai();
		iTween.MoveTo(gameObject, mPickPosition, 1.0f);
	}

	/// <summary>
	/// True when the drop is on target: the shadow's position lies inside this piece's collider.
	/// </summary>
	protected virtual bool JudgeIsnotCorrectPosition(Vector3 T) {
		if (Shadow == null || !collider2D.OverlapPoint(Shadow.transform.position)) {
			return false;
		}
		BOSound.tiezi_daojufanghao();
		return true;
	}

	protected virtual void MoveToCompleteShadow(float t = 0.4f) {
		Vector3 p = Shadow.transform.position;
		p.z = transform.position.z;
		iTween.MoveTo(gameObject, p, t);
	}

	/// <summary>
	/// Moves the centre of the 2D collider, not the pivot, onto the shadow.
	/// </summary>
	protected void OtherMoveToShadowAboutCollider2D(float t) {
		Vector3 p = Shadow.transform.position - (collider2D.bounds.center - transform.position);
		p.z = transform.position.z;
		iTween.MoveTo(gameObject, p, t);
	}

	/// <summary>
	/// Touch off, onto the shadow, then: shadow hidden, the next piece asked for, and f.
	/// </summary>
	protected void WaitToMoveToShadowComplete(WaitToDoSomething f) {
		InitTouchEvent();
		MoveToCompleteShadow();
		StartCoroutine(WaitToMoveComplete(f));
	}

	IEnumerator WaitToMoveComplete(WaitToDoSomething f) {
		yield return new WaitForSeconds(0.4f);
		HideTheShadowObject(false);
		SendNextTool();
		f();
	}

	/// <summary>
	/// Asks the manager for the next piece, once per piece.
	/// </summary>
	protected void SendNextTool() {
		if (mSentNextTool) {
			return;
		}
		mSentNextTool = true;
		ToolManagerBase.Single.MSGToAppeatNextTool();
	}

	protected void HideTheShadowObject(bool b) {
		if (Shadow != null) {
			Shadow.SetActive(b);
		}
	}

	protected Animator getAnimator() {
		if (mAnimator == null) {
			mAnimator = GetComponent<Animator>();
		}
		return mAnimator;
	}

	public static bool IsAnimation(Animator anim, string name) {
		return BoyAnimCtr.IsAnimation(anim, name);
	}

	/// <summary>
	/// The tap cool-down: true, and the clock restarts, when over half a second has passed.
	/// </summary>
	protected bool CanTouchTime() {
		if (Time.time - mTouchTime > 0.5f) {
			mTouchTime = Time.time;
			return true;
		}
		return false;
	}

	public virtual void OnWhenActiveScene() {
	}

	public virtual void OnWhenCompleteScene() {
	}

	/// <summary>
	/// The bottom-right corner of the view, as the manager's.
	/// </summary>
	protected Vector3 getInitPosition() {
		Camera mCamera = Camera.main;
		float mWorldHeigh = mCamera.orthographicSize;
		return new Vector3(mWorldHeigh * mCamera.aspect - 2.0f, -mWorldHeigh + 1.0f, 0);
	}

	protected Material getShadowMaterial() {
		if (mShadowMaterial == null) {
			mShadowMaterial = new Material();
			mShadowMaterial.color = new Color(0, 0, 0, 0.5f);
		}
		return mShadowMaterial;
	}

	/// <summary>
	/// True while the premium unlock is not owned, as the store last answered.
	/// </summary>
	protected bool IsnotPayment() {
		return !Baby2Helper.getInstance().IsPremiumOwned();
	}
}
