/*
 * Hides this object on scene completion, then shows and notifies its linked object.
 */
using UnityEngine;

public class L2Towel : L2TouchBase {

	public override void OnWhenCompleteScene() {
		this.gameObject.SetActive(false);
		getReadllyObject().SetActive(true);
		getReadllyObject().SendMessage("MSGTowelComplete");
	}
}
