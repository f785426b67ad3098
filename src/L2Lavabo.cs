/*
 * On completion, marks the scene complete and starts stage one through the level tool manager. The
 * scene-complete swap then sends MSGCompletStage1 to its linked object.
 */
using UnityEngine;

public class L2Lavabo : L2TouchBase {

    protected override void OnCompleteFunction()
    {
        BoBeginning.Create(gameObject, () =>
        {
            ToolManagerBase.Single.setIsCompleteScene();
            ToolManagerLevel2.getInstance().OnCompleteStage01();
        });
    }

    public override void OnWhenCompleteScene()
    {
        gameObject.SetActive(false);
        getReadllyObject().SetActive(true);
        getReadllyObject().SendMessage("MSGCompletStage1");
    }
}
