/*
 * Base for level-8 pieces. When the base position check returns true, it waits until the piece has
 * moved to its shadow and then runs OnCompleteFunction. Unless overridden, that creates a
 * BoBeginning on the piece. L8Barrel is a piece with an empty completion hook.
 */
using UnityEngine;

public class L8TouchBase : BoTouchBase
{
    protected override bool JudgeIsnotCorrectPosition (Vector3 T)
    {
        bool b = base.JudgeIsnotCorrectPosition (T);
        if (b) {
            WaitToMoveToShadowComplete (OnCompleteFunction);
        }
        return b;
    }

    protected virtual void OnCompleteFunction ()
    {
        BoBeginning.Create (gameObject, null);
    }
}

public class L8Barrel : L8TouchBase
{
    public override void OnWhenCompleteScene ()
    {

    }
}
