using UnityEngine;

/// <summary>
/// Offered every press before any collider; true takes the press.
/// </summary>
public interface EventListenerTouch {
	bool ListenerTouchDown(Vector3 T);
}
