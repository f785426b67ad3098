/*
 * Serves as the base for level 2 props. When the base position check succeeds, it waits for the
 * move to the shadow to finish and then runs OnCompleteFunction, which subclasses override.
 * getReadllyObject returns the linked object that subclasses swap in.
 */
using UnityEngine;

public class L2TouchBase : BoTouchBase {
    public GameObject mg_ReadllyObject;
    protected override bool JudgeIsnotCorrectPosition(Vector3 T)
    {
        bool b = base.JudgeIsnotCorrectPosition(T);
        if (b)
        {
            WaitToMoveToShadowComplete(OnCompleteFunction);
        }
        return b;
    }

    protected virtual void OnCompleteFunction()
    {
        BoBeginning.Create(gameObject, null);
    }

    protected GameObject getReadllyObject()
    {
        // In debug builds a missing link is logged before null is returned; other builds return
        // the field without logging.
        if (Debug.isDebugBuild && mg_ReadllyObject == null)
        {
            Debug.LogError(name + " >= mg_ReadllyObject is null");
            return null;
        }
        return mg_ReadllyObject;
    }

}
