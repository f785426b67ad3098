/*
 * Touchable piece of a tower. A touch on an active part hides it, closes its touch, drops its
 * weights if it has any and plays the smoke effect. It then asks the boy whether his pophead is
 * now uncovered. ResetThing puts it back at the pose saved in Awake.
 */
using UnityEngine;

public class L8TownerPart : SCTouchBaseDelegate
{
    private L8TownerBearWeight m_weight;

    void Awake ()
    {
        // Touch starts closed; the tower opens it through OpenTouch once the boy has hidden.
        CloseTouchEvent ();
        ChangToState (Handle, OnEmpty, OnEmpty, OnDoing);
        m_weight = GetComponent<L8TownerBearWeight> ();
        _saveP = transform.localPosition;
        _saveS = transform.localScale;
    }

    private bool Handle (Vector3 T)
    {
        // Touches on a part that is already hidden are ignored.
        if (!gameObject.activeSelf) {
            return false;
        }
        gameObject.SetActive (false);
        CloseTouch ();
        if (m_weight != null) {
            m_weight.Handle ();
        }
        // play effect1
        Singleton<L8_smoke_effect>.Single.show (transform.position);
        L8_boy_main.Manager.JudgmentHasShow ();
        return false;
    }

    private Vector3 _saveP;
    private Vector3 _saveS;
    public void ResetThing ()
    {
        transform.localPosition = _saveP;
        transform.localScale = _saveS;
        gameObject.SetActive (true);
        CloseTouch ();
    }

    public void OpenTouch ()
    {
        OpenTouchEvent ();
    }

    public void CloseTouch ()
    {
        CloseTouchEvent ();
    }

    public bool IsHide ()
    {
        return !gameObject.activeSelf;
    }
}
