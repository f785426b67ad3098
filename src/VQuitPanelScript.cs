using UnityEngine;

/// <summary>
/// The confirm panel of the home button: OK quits the game, Cancel calls back and removes the
/// panel. Touch is off while it shows, so it reads the pointer itself.
/// </summary>
public class VQuitPanelScript : MonoBehaviour {

	public delegate void OnCacelCallBack();

	public GameObject mOkButton;
	public GameObject mCancelButton;

	private OnCacelCallBack mOnOk;
	private OnCacelCallBack mOnCancel;

	public static VQuitPanelScript ShowConfirmPanel(OnCacelCallBack ok, OnCacelCallBack cancel) {
		VQuitPanelScript panel = SCUtil.get<VQuitPanelScript>("Config/VQuitPanel");
		panel.mOnOk = ok;
		panel.mOnCancel = cancel;
		return panel;
	}

	void Update() {
		if (!Input.GetMouseButtonDown(0)) {
			return;
		}
		Vector3 p = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		if (mOkButton.collider2D.OverlapPoint(p)) {
			if (mOnOk != null) mOnOk();
			Application.Quit();
		} else if (mCancelButton.collider2D.OverlapPoint(p)) {
			if (mOnCancel != null) mOnCancel();
			Destroy(gameObject);
		}
	}
}
