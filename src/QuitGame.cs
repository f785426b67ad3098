/*
 * On Android, Escape, which the back button sends, quits the app; on other platforms the component
 * removes itself in Start.
 */
using UnityEngine;

public class QuitGame : MonoBehaviour
{
	void Start ()
	{
		if (Application.platform != RuntimePlatform.Android) {
			Destroy (this);
		}
	}
	
	void Update ()
	{
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Application.Quit ();
		}
	}
}
