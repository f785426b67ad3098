/*
 * Instantiates a copy of a Resources prefab by path, returning null when no GameObject loads, and
 * starts iTween value tweens.
 */
using UnityEngine;

public class SCUtil
{
	public static GameObject get(string _res){
		GameObject o = UnityEngine.Resources.Load (_res, typeof(GameObject)) as GameObject;
		if (null != o) {
			GameObject g=GameObject.Instantiate (o) as GameObject;
			return g;
		} 
		return null;
	}
	
	public static T get<T>(string _res) where T:MonoBehaviour{
		GameObject o = UnityEngine.Resources.Load (_res, typeof(GameObject)) as GameObject;
		if (null != o) {
			GameObject g=GameObject.Instantiate (o) as GameObject;
			// If the clone lacks a T component this returns null, but the instantiated clone stays
			// in the scene.
			T res=(T)g.GetComponent<T>();
			return res;
		} 	
		return null;
	}
	
	public static void iTweenValueTo(GameObject g,DelegateVFromF T,float t,float from=0,float to=1,iTween.EaseType TYPE=iTween.EaseType.easeInSine)
	{
		// Only the delegate's method name is passed as the update callback.
		iTween.ValueTo(g,iTween.Hash("time",t,"from",from,"to",to,"easetype",TYPE,"onupdate",T.Method.Name));
	}
}
