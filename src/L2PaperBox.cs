/*
 * On scene completion, hides itself, enables its linked object and sends that object
 * MSGCompleteStage1.
 */
using UnityEngine;

public class L2PaperBox : L2TouchBase {

    public override void OnWhenCompleteScene()
    {
        gameObject.SetActive(false);
        getReadllyObject().SetActive(true);
        getReadllyObject().SendMessage("MSGCompleteStage1");
    }
}
