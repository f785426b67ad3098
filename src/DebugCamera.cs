/*
 * In the editor, draws a blue wire box the size of the orthographic camera's view: 2 ×
 * orthographicSize × aspect wide and 2 × orthographicSize high.
 */
using UnityEngine;

public class DebugCamera : MonoBehaviour {
	[SerializeField]
	bool mIsDrawRect = false;
	void OnDrawGizmos() {
		if (mIsDrawRect) {
			Gizmos.color = Color.blue;
			Camera c = gameObject.camera;
			Gizmos.DrawWireCube(transform.position, new Vector3(c.orthographicSize * c.aspect * 2.0f, 
																c.orthographicSize * 2.0f, 
																1.0f ));
		}
	}
}
