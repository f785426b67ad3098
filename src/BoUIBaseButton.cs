using UnityEngine;

/// <summary>
/// A menu button: a click sends the handler that the inspector names.
/// </summary>
public class BoUIBaseButton : SCTouchButton2D {

	public string mClickHandler;

	public override void OnClick() {
		base.OnClick();
		SendMessage(mClickHandler);
	}
}
