/*
 * Turns the base class's raw down, move and up calls into a press gesture on this object's
 * collider, converting screen positions to world points for the virtual handlers. A press only
 * counts once OnTouchDown returns true, and hadclickdown then gates every later move and release.
 */
using UnityEngine;

public class SCTouchBase2D : SCTouchBaseRoot2D {
		
	bool hadclickdown=false;

	private bool canDragOutState = false;

	Vector3 getWorldPosition(Vector3 mouse){
		return Camera.main.ScreenToWorldPoint (mouse);
	}

	public virtual bool OnTouchDown(Vector3 T){
		return true;
	}

	public virtual bool OnTouchMove(Vector3 T){
		
		return true;
	}
	
	public virtual bool OnTouchUp(Vector3 T){
		
		return true;
	}
	
	public virtual bool OnDragOut(){
		
		return true;
	}

	public virtual void OnTouchOver(Vector3 T){
		
	}

	protected override void OnTouchBaseDown(Vector3 T){
		if (OnTouchDown (getWorldPosition (T))) {
						hadclickdown = true;
				}
	}
	
	protected override void OnTouchBaseMove(Vector3 T){
		if (hadclickdown) {
			if(!JudgeRayHitButton (T)&&canDragOutState){
				if(OnDragOut ()){
					hadclickdown=false;
				}
				return;
			}
			if(!OnTouchMove (getWorldPosition (T))){
				hadclickdown=false;
			}
		}
		
	}
	
	protected override void OnTouchBaseUp(Vector3 T){
		if (!hadclickdown) {
					return;
				}
		Vector3 p = getWorldPosition (T);
		// Released over the collider, an OnTouchUp of true ends the press quietly; released
		// elsewhere, or with OnTouchUp false, OnTouchOver runs instead.
		if (JudgeRayHitButton (T)) {
			if(OnTouchUp (p)){
				hadclickdown=false;
			}
		} 
		if (hadclickdown) {
						OnTouchOver(p);
				}
		hadclickdown = false;
	}
}
