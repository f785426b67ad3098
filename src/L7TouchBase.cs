/*
 * When the base position check returns true, waits for the shadow move to finish and then runs
 * OnCompleteFunction. Subclasses override this to pass their own callback.
 */
using UnityEngine;

public class L7TouchBase : BoTouchBase
{

    protected override bool JudgeIsnotCorrectPosition(Vector3 T)
    {
        bool b = base.JudgeIsnotCorrectPosition(T);
        if (b)
        {
            WaitToMoveToShadowComplete(OnCompleteFunction);
        }

        return b;
    }

    protected virtual void OnCompleteFunction() {
        BoBeginning.Create(gameObject, null);
    }
}
