/*
 * Editor gizmos: a red sphere of radius 0.7 when mIsDrawRect is set, and an iTween path through
 * m_paths when m_isBezier is set and the array is not empty.
 */
using UnityEngine;

public class DebugCenter : MonoBehaviour {
	[SerializeField]
		bool mIsDrawRect = false;
	void OnDrawGizmos() {
		if (mIsDrawRect) {
			Gizmos.color = Color.red ;
			Gizmos.DrawWireSphere(transform.position, 0.7f );
		}
		DrawBezier();
	}
	
	
	
	[SerializeField]
	bool m_isBezier = false;
	
	[SerializeField]
	Transform[] m_paths;
	void DrawBezier() {
		if (!m_isBezier)
			return ;
		if (m_paths.Length > 0) {
			iTween.DrawPath(m_paths, Color.red);
		}
	}
}
