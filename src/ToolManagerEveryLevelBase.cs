/*
 * Per-level tool manager. Start registers the inspector's tool list and the blue and green
 * effects, then asks for the first tool. Each new tool triggers the ornament's smile unless the
 * scene is complete, and receives MSGInitEvent once shown.
 */
using UnityEngine;

public class ToolManagerEveryLevelBase : ToolManagerBase
{
    public GameObject[] showToolList;

    protected override void Start ()
    {
        base.Start ();
        setSomeAppearTools (showToolList);
        setSomeAppearEffect (EffectType.EffectBlue, EffectType.EffectGreed);
        MSGToAppeatNextTool ();
    }

    protected override void AppearNextTool ()
    {
        base.AppearNextTool ();
        if (Ornament.getInstance () != null) {
            if (!getIsCompleteScene ()) {
                Ornament.getInstance ().PlaySmileLook ();
            }
        }
    }

    protected override void AppearNextToolLater (GameObject g)
    {
        // With default options, SendMessage logs an error if the tool has no MSGInitEvent
        // receiver.
        g.SendMessage ("MSGInitEvent");	
    }
}
