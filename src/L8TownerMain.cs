/*
 * Towers of the level, kept in a static list. Each instance turns its active children named with
 * "shape" into touchable parts, gathers its popheads and registers itself in Start. ShowOneOfSome
 * and ShowOneOfSomeFirst move one tower to the origin, reset its parts, make it Current and
 * refresh the boy. The other towers go back to the positions they had at Start. The boy hides
 * behind Current's next pophead, and Current's parts take touches again when that pop animation
 * ends.
 */
using UnityEngine;
using System.Collections.Generic;

public class L8TownerMain : MonoBehaviour
{
    private static List<L8TownerMain> ms_TownerMain = new List<L8TownerMain> ();
    private static L8TownerMain m_currentMain;
    private List<L8TownerPart> m_Parts = new List<L8TownerPart> ();
    private List<L8TownerPophead> m_pophead;
    private Vector3 m_sourcePosition;

    private static int m_point = -1;

    public static void ShowOneOfSome ()
    {
        // Round robin: with 3 towers m_point goes -1, 0, 1, 2, 0; with no towers the modulo throws
        // DivideByZeroException.
        m_point = (m_point + 1) % ms_TownerMain.Count;
        int c = ms_TownerMain.Count;
        while (c-- > 0) {
            L8TownerMain t = ms_TownerMain [c];
            if (c == m_point) {
                t.show ();
            } else {
                t.hide ();
            }
        }
    }

    public static void ShowOneOfSomeFirst ()
    {
        int c = ms_TownerMain.Count;
        while (c-- > 0) {
            L8TownerMain t = ms_TownerMain [c];
            // Picks the tower by name and leaves m_point unchanged, so the next ShowOneOfSome
            // advances from its old value.
            if (t.name == "Towner1") {
                t.show ();
            } else {
                t.hide ();
            }
        }
    }

    private static void setCurrentMain (L8TownerMain t)
    {
        m_currentMain = t;
    }

    public static L8TownerMain Current {
        get {
            return m_currentMain;
        }
    }

    /// <summary>
    /// Yets the click used. touch events on towers.
    /// </summary>
    public void YetClickUsed ()
    {
        // Acts on Current's parts, not this tower's, so a tower must have been shown first.
        foreach (var p in Current.m_Parts) {
            p.OpenTouch ();
        }
    }

    public void NotClickUsed ()
    {
        foreach (var p in Current.m_Parts) {
            p.CloseTouch ();
        }
    }

    private int m_popoint = -1;

    /// <summary>
    /// Hands out this tower's popheads in turn; with none, the modulo throws.
    /// </summary>
    public L8TownerPophead getCurrentPophead ()
    {
        m_popoint = (m_popoint + 1) % m_pophead.Count;
        return m_pophead [m_popoint];
    }

    /// <summary>
    /// Links the boy passed as t to the next pophead; when its pop animation ends, Current's parts
    /// take touches again.
    /// </summary>
    public void HideTower (MonoBehaviour t, DelegateVFromV f)
    {
        getCurrentPophead ().Link (t, delegate() {
            YetClickUsed ();
        });
    }

    /// <summary>
    /// Each tower's Awake clears the shared statics; Unity runs Awake for scene objects before
    /// their Start, so every tower still registers in Start.
    /// </summary>
    void Awake ()
    {
        ms_TownerMain.Clear ();
        m_currentMain = null;
        m_point = -1;
    }

    void Start ()
    {
        // Children are scanned from last to first and inactive ones are skipped; AddComponent runs
        // the part's Awake at once, which saves the child's pose.
        int c = transform.childCount;
        while (c-- > 0) {
            GameObject act = transform.GetChild (c).gameObject;
            if (act.activeSelf && act.name.Contains ("shape")) {
                act.AddComponent<BoxCollider2D> ();
                L8TownerPart tw = act.AddComponent<L8TownerPart> ();
                m_Parts.Add (tw);
            }
        }
        m_pophead = new List<L8TownerPophead> (GetComponentsInChildren<L8TownerPophead> ());
        ms_TownerMain.Add (this);
        m_sourcePosition = transform.position;
    }

    void OnDestroy ()
    {
        // Manager builds the action object if needed, so dispose runs and clears it, and the next
        // access starts a fresh one.
        if (L8ActionMain.Manager != null) {
            L8ActionMain.Manager.dispose ();
        }
    }

    private void show ()
    {
        transform.position = Vector3.zero;
        foreach (var o in m_Parts) {
            iTween.Stop (o.gameObject);
            o.ResetThing ();
        }
        setCurrentMain (this);
        L8_boy_main lbm = L8_boy_main.Manager;
        // Refreshes the boy only if he is not already waiting for his first touch since the last
        // Refresh.
        if (!lbm.IsRefresh ()) {
            lbm.Refresh ();
        }
    }

    private void hide ()
    {
        transform.position = m_sourcePosition;
    }
}
