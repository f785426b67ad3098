/*
 * On scene completion, hides itself, enables its linked object and sends that object
 * MSGMirrorComplete.
 */
using UnityEngine;

public class L2Mirror : L2TouchBase
{
    public override void OnWhenCompleteScene()
    {
        gameObject.SetActive(false);
        getReadllyObject().SetActive(true);
        getReadllyObject().SendMessage("MSGMirrorComplete");
    }
}
