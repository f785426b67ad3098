/*
 * Back-button handler: plays the return sound, then fades out to the Home scene.
 */
using UnityEngine;

public class BoSelectUIButton : BoUIBaseButton
{
    public void OnClickToHome ()
    {
        if (Debug.isDebugBuild) {
            Debug.Log ("OnClickHomeToExit");
        }

        BOSound.moshi_fanhui ();
        UI_FadeOut.Create ("Home", null);
    }
}
