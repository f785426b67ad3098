/*
 * Handles two button actions. The home button opens a quit-confirmation panel while touch input is
 * suspended. The next button fades to the Select scene unless an ad panel is present. On iPhone
 * players, any object whose name contains "home" hides itself at start.
 */
using UnityEngine;

public class BoHomeUIButton : BoUIBaseButton {

    private static VQuitPanelScript.OnCacelCallBack mCallBack;
    private void Start()
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            if (name.Contains("home"))
            {
                gameObject.SetActive(false);
            }
        }
    }
	
	public void OnClickHomeToExit() {
	
        if (Debug.isDebugBuild)
        {
            Debug.Log("OnClickHomeToExit");
        }
        // The touch state is saved before switching to nothing mode. The second panel callback
        // then ORs it back in, and the first callback does nothing.
        int touch_state = SCTouchBaseRoot2D.GGState;
        SCTouchBaseRoot2D.SetNothingMode();
        VQuitPanelScript.ShowConfirmPanel(delegate() { }, delegate() { setResumeTouch(touch_state); });
	}
    private void setResumeTouch(int T)
    {
        if (Debug.isDebugBuild)
        {
            Debug.Log("touch state >= " + T);
        }
        int touch_state = SCTouchBaseRoot2D.GGState;
        touch_state |= T;
        SCTouchBaseRoot2D.SetCustomMode(touch_state);

    }
	public void OnClickNextToLevel() {
		
		// If any object exists at this path, the click is ignored.
		GameObject _thott = GameObject.Find("Ad/UIRoot/PanelAd");
		if (_thott) return ;
		
        if (Debug.isDebugBuild)
        {
            Debug.Log("OnClickNextToLevel");
        }

		BOSound.fengmian_kaishi();
        UI_FadeOut.Create("Select");
	}
}
