/*
 * Hiding spot for the boy on a tower. Link saves the boy's transform, parents him at this object's
 * origin and, 0.016 s later, runs the routine named by m_popEvent. Each routine tilts or moves
 * this object, holds for 2.5 s and returns, and then popEventComplete runs the stored callback
 * once. killLink undoes the parenting, and IsAllHide reports whether the listed tower parts are
 * all hidden.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class L8TownerPophead : MonoBehaviour
{
    /// <summary>
    /// Must name one of this class's pop routines, since Invoke looks the method up by name.
    /// </summary>
    public string m_popEvent;
    /// <summary>
    /// Each entry needs an L8TownerPart, which the tower adds at runtime.
    /// </summary>
    public Transform[] m_towerparts;

    private DelegateVFromV m_oncomplete;
    private Vector3 m_original_rotation;
    private Vector3 m_position;

    private List<L8TownerPart> m_hidepart;
    /// <summary>
    /// Parent's current world position plus the local position saved in Start: parent (5, 0, 0) and
    /// local (1, 2, 0) give (6, 2, 0); this matches the start position only while the parent is
    /// unrotated and unscaled.
    /// </summary>
    private Vector3 m_original_position {
        get {
            return transform.parent.position + m_position;
        }
    }

    private MonoBehaviour m_LinkObject;
    private SCTransform m_LinkData;

    /// <summary>
    /// Captures the rest pose that the routines return to.
    /// </summary>
    void Start ()
    {
        m_original_rotation = transform.localEulerAngles;
        m_position = transform.localPosition;
    }

    public void Link (MonoBehaviour t, DelegateVFromV onComplete)
    {
        m_LinkObject = t;
        Transform tra = t.transform;
        // Saves the boy's transform so killLink can restore it; t must be an L8_boy_main, or the
        // cast below gives null and the Link call throws.
        m_LinkData = new SCTransform (tra);

        (t as L8_boy_main).Link (this);
        tra.parent = transform;
        tra.localPosition = Vector3.zero;
        tra.localRotation = Quaternion.identity;
        // The routine starts 0.016 s later, by which time m_oncomplete below is set.
        Invoke (m_popEvent, 0.016f);
        _PopSound ();
        m_oncomplete = onComplete;
    }

    public void killLink ()
    {
        if (m_LinkObject != null) {
            // Cancels every pending step on this component, so an interrupted routine never
            // reaches its callback.
            CancelInvoke ();
            iTween.Stop (gameObject);
            Transform tra = m_LinkObject.transform;
            tra.parent = null;
            if (m_LinkData != null) {
                m_LinkData.ValueTo (tra);
            }
        }
        m_LinkObject = null;
        m_LinkData = null;
    }

    private void _PopSound ()
    {
        BOSound.eight_xiaohai_toukui ();
    }

    /// <summary>
    /// Timeline from Link: tilt to 30 degrees over 0.2 s, back to zero at about 2.516 s over 0.1 s,
    /// callback at about 2.716 s.
    /// </summary>
    private void _popEvent01 ()
    {
        Vector3 targrot = new Vector3 (0, 0, 30);
        Hashtable hash = iTween.Hash (
                             "time", 0.2f,
                             "rotation", targrot,
                             "easetype", iTween.EaseType.linear
                         );
        iTween.RotateTo (gameObject, hash);
        Invoke ("_popEvent01Later", 2.5f);
    }

    void _popEvent01Later ()
    {
        iTween.RotateTo (gameObject, Vector3.zero, 0.1f);
        Invoke ("popEventComplete", 0.2f);
    }

    /// <summary>
    /// Tilts to 28 degrees, then returns to the Start rotation 2.5 s later and completes 0.3 s
    /// after that.
    /// </summary>
    private void _popEvent02 ()
    {
        iTween.RotateTo (
            gameObject,
            new Vector3 (0, 0, 28),
            0.2f);
        Invoke ("_popEvent02Later", 2.5f);
    }

    void _popEvent02Later ()
    {
        iTween.RotateTo (
            gameObject, 
            m_original_rotation,
            0.2f);
        Invoke ("popEventComplete", 0.3f);
    }

    /// <summary>
    /// Tilts to -37 degrees, then 2.5 s later runs _popEvent02Later, which restores the Start
    /// rotation and completes 0.3 s after.
    /// </summary>
    private void _popEvent03 ()
    {
        iTween.RotateTo (
            gameObject,
            new Vector3 (0, 0, -37),
            0.2f);
        Invoke ("_popEvent02Later", 2.5f);
    }

    void _popEvent03Later ()
    {
        iTween.RotateTo (
            gameObject, 
            m_original_rotation,
            0.2f);
        Invoke ("popEventComplete", 0.3f);
    }

    /// <summary>
    /// Moves to a fixed world offset from the parent, 50 further on z, then back to
    /// m_original_position 2.5 s later; _popEvent3_1 to _popEvent3_3 follow the same pattern with
    /// other offsets.
    /// </summary>
    private void _popEvent2_1 ()
    {
        Vector3 finalpos = transform.parent.position + new Vector3 (-1f, 0.119811f, 50f);
        iTween.MoveTo (
            gameObject,
            finalpos,
            0.3f);
        Invoke ("_popEvent2_1Later", 2.5f);
    }

    void _popEvent2_1Later ()
    {
        iTween.MoveTo (
            gameObject,
            m_original_position,
            0.3f);
        Invoke ("popEventComplete", 0.3f);
    }

    private void _popEvent2_2 ()
    {
        iTween.RotateTo (
            gameObject,
            new Vector3 (0, 0, 30),
            0.2f);
        Invoke ("_popEvent2_2Later", 2.5f);
    }

    void _popEvent2_2Later ()
    {
        iTween.RotateTo (
            gameObject, 
            Vector3.zero,
            0.2f);
        Invoke ("popEventComplete", 0.3f);
    }

    private void _popEvent2_3 ()
    {
        iTween.RotateTo (
            gameObject,
            new Vector3 (0, 0, -30),
            0.2f);
        Invoke ("_popEvent2_3Later", 2.5f);
    }

    void _popEvent2_3Later ()
    {
        iTween.RotateTo (
            gameObject, 
            Vector3.zero,
            0.2f);
        Invoke ("popEventComplete", 0.3f);
    }

    private void _popEvent3_1 ()
    {
        Vector3 finalpos = transform.parent.position + new Vector3 (-0.4684f, 0.1041f, 50f);
        iTween.MoveTo (
            gameObject,
            finalpos,
            0.3f);
        Invoke ("_popEvent3_1Later", 2.5f);
    }

    void _popEvent3_1Later ()
    {
        iTween.MoveTo (
            gameObject,
            m_original_position,
            0.3f);
        Invoke ("popEventComplete", 0.3f);
    }

    private void _popEvent3_2 ()
    {
        Vector3 finalpos = transform.parent.position + new Vector3 (-1.683f, -0.694f, 50f);
        iTween.MoveTo (
            gameObject,
            finalpos,
            0.3f);
        Invoke ("_popEvent3_2Later", 2.5f);
    }

    void _popEvent3_2Later ()
    {
        iTween.MoveTo (
            gameObject,
            m_original_position,
            0.3f);
        Invoke ("popEventComplete", 0.3f);
    }

    private void _popEvent3_3 ()
    {
        Vector3 finalpos = transform.parent.position + new Vector3 (2.203f, -0.798f, 50f);
        iTween.MoveTo (
            gameObject,
            finalpos,
            0.3f);
        Invoke ("_popEvent3_3Later", 2.5f);
    }

    void _popEvent3_3Later ()
    {
        iTween.MoveTo (
            gameObject,
            m_original_position,
            0.3f);
        Invoke ("popEventComplete", 0.3f);
    }

    /// <summary>
    /// Cleared after running, so a repeated completion does nothing.
    /// </summary>
    void popEventComplete ()
    {
        if (m_oncomplete != null) {
            m_oncomplete ();
        }
        m_oncomplete = null;
    }

    private void InitPart ()
    {
        // Built once on first use; later changes to m_towerparts are not picked up.
        if (m_hidepart == null) {
            m_hidepart = new List<L8TownerPart> ();
            foreach (var t in m_towerparts) {
                m_hidepart.Add (t.GetComponent<L8TownerPart> ());
            }
        }
    }

    /// <summary>
    /// An empty m_towerparts gives true; on a true result the local rotation is also reset.
    /// </summary>
    public bool IsAllHide ()
    {
        InitPart ();
        int c = m_hidepart.Count;
        while (c-- > 0) {
            if (!m_hidepart [c].IsHide ()) {
                return false;
            }
        }
        transform.localRotation = Quaternion.identity;
        return true;
    }
}
