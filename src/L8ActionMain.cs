/*
 * Lazily created singleton that keeps the level's tower cycle going. The first call shows Towner1.
 * Later calls play the L8Make animation, which shows the next tower when it finishes. Both calls
 * register boy callbacks: when he is found, the current tower's parts stop taking touches, and
 * when his found animation ends the next cycle starts, so the cycle repeats.
 */
using UnityEngine;

public class L8ActionMain
{
    private static L8ActionMain _manager = null;

    public static L8ActionMain Manager {
        get {
            if (_manager == null) {
                _manager = new L8ActionMain ();
            }
            return _manager;
        }
    }

    public void dispose ()
    {
        _manager = null;
    }

    public void onActionClickToChangedTower ()
    {
        Singleton<L8Make>.Single.playAniamtion (L8TownerMain.ShowOneOfSome);
        L8_boy_main.Manager.setOnShowEvent (onEventBoyShow);
        L8_boy_main.Manager.setOnCompleteEvent (onEventComplete);
    }

    public void onActionFirstChangedTower ()
    {
        L8TownerMain.ShowOneOfSomeFirst ();
        L8_boy_main.Manager.setOnShowEvent (onEventBoyShow);
        L8_boy_main.Manager.setOnCompleteEvent (onEventComplete);
    }

    private void onEventBoyShow ()
    {
        L8TownerMain.Current.NotClickUsed ();
    }

    private void onEventComplete ()
    {
        onActionClickToChangedTower ();
    }
}
