using UnityEngine;

/// <summary>
/// On the main camera.
/// </summary>
public class CameraScript : Singleton<CameraScript> {

	/// <summary>
	/// Half the width of the view in world units.
	/// </summary>
	public float getHalfWidth() {
		return camera.orthographicSize * camera.aspect;
	}
}
