/*
 * On scene completion, hides itself, enables its linked object and sends that object
 * MSGCompleteComb.
 */
using UnityEngine;

public class L2Comb : L2TouchBase {

	public override void OnWhenCompleteScene ()
    {
        gameObject.SetActive(false);
        getReadllyObject().SetActive(true);
        getReadllyObject().SendMessage("MSGCompleteComb");
    }
}
