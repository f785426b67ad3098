/*
 * Captures a transform's world position, rotation and local scale and writes them back later.
 */
using UnityEngine;

public class SCTransform{
		
	private  Vector3 p;
	private  Quaternion r;
	private Vector3 s;
		
	public SCTransform(Transform t){
		p = t.position;
		r = t.rotation;
		s = t.localScale;
	}

	public void ValueTo(Transform t){
		t.position = p;
		t.rotation = r;
		t.localScale = s;
	}
	
}
