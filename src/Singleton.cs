/*
 * Publishes the most recently awakened instance through Single and clears it when any instance is
 * destroyed.
 */
using UnityEngine;

public class Singleton<T>:SCGameBase where T:Singleton<T>{
	
	private static T _single;
	public static T Single{
		get{
			return _single;
		}
	}
	
	void Awake(){
		_single=(T)this;
		OnAwakeScript ();
	}
	
	void OnDestroy(){
		_single = null;
		OnDestroyScript ();
	}
	
	public virtual void OnAwakeScript(){}
	
	public virtual void OnDestroyScript(){}

}
