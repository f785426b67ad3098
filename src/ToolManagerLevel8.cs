/*
 * Level-8 tool manager that stores itself as the static instance in Awake, so getInstance is null
 * before then; it does nothing when the tool show completes.
 */
using UnityEngine;

public class ToolManagerLevel8 : ToolManagerEveryLevelBase
{
    private static ToolManagerLevel8 _single = null;

    protected override void Awake ()
    {
        base.Awake ();
        _single = this;
    }

    public static ToolManagerLevel8 getInstance ()
    {
        return _single;
    }

    protected override void OnCompleteToolShow ()
    {
    }
}
