/*
 * Delegates the four touch handlers to a replaceable state object, switched with ChangToState.
 */
using UnityEngine;

public class SCTouchBaseState : SCTouchBase2D {

	
	protected abstract class TouchBaseInterface{

		public abstract bool EventDown(Vector3 T);
		
		public abstract bool EventMove(Vector3 T);
		
		public abstract bool EventUp(Vector3 T);
		
		public abstract void EventOver(Vector3 T);
		
	}

	protected abstract class TouchEvent<T>:TouchBaseInterface where T:SCTouchBaseState{
		protected T target;
		
		/// <summary>
		/// Builds TT with its parameterless constructor and binds it to the owning component
		/// through target.
		/// </summary>
		public static TouchEvent<T> Create<TT>(T L) where TT:TouchEvent<T>,new(){
			TT tt=new TT();
			tt.target=L;
			return tt;
		}
	}
	
	/// <summary>
	/// Default state: every handler returns false, so a press never starts until another state is
	/// installed.
	/// </summary>
	private class A:TouchEvent<SCTouchBaseState>{
		
		public override bool EventDown(Vector3 T){
			return false;
		}
		
		public override bool EventMove(Vector3 T){
			
			return false;
		}
		
		public override bool EventUp(Vector3 T){
			
			return false;
		}
		
		public override void EventOver(Vector3 T){
			
		}
	}

	private TouchBaseInterface currentEvent;

	/// <summary>
	/// Subclasses overriding Awake must call this, or currentEvent stays null and the first touch
	/// throws.
	/// </summary>
	protected virtual void Awake(){
		ChangToState (TouchEvent<SCTouchBaseState>.Create<A> (this));
	}
	
	protected void ChangToState(TouchBaseInterface t){
		currentEvent = t;
	}
	
	
	
	public override bool OnTouchDown(Vector3 T){
		return currentEvent.EventDown (T);
	}
	
	public override bool OnTouchMove(Vector3 T){
		return currentEvent.EventMove (T);
	}
	
	public override bool OnTouchUp(Vector3 T){
		return currentEvent.EventUp (T);
	}
	
	public override void OnTouchOver(Vector3 T){
		currentEvent.EventOver (T);
	}
}
