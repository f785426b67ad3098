/*
 * Flag piece that ends the building phase. Once placed, it creates a BoBeginning on itself whose
 * callback marks the scene complete. On scene completion it plays the sea, removes the L8Part
 * pieces, starts the boat and shows the first tower.
 */
using UnityEngine;

public class L8Flag : L8TouchBase, L8Part
{
    public L8Sea m_SeaScript;

    protected override void OnCompleteFunction ()
    {
        BoBeginning.Create (gameObject, delegate() {
            ToolManagerBase.Single.setIsCompleteScene ();
        });
    }

    public override void OnWhenCompleteScene ()
    {
        //to show the sea
        m_SeaScript.setAnimatorEnable ();
        //DestroySomething, if need.
        DestroySomething ();
        //boat run.
        Singleton<L8Boat>.Single.startAniamtion ();
        L8ActionMain.Manager.onActionFirstChangedTower ();
    }

    private void DestroySomething ()
    {
        // Every L8TouchBase that is also an L8Part is destroyed, this flag included; Destroy waits
        // until the end of the frame, so the calls after DestroySomething still run.
        L8TouchBase[] l8t = FindObjectsOfType<L8TouchBase> ();
        foreach (var t in l8t) {
            L8Part p = t as L8Part;
            if (p == null) {
                continue;
            }
            Destroy (t.gameObject);
        }
    }
}
