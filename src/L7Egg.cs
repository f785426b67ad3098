/*
 * Plays a one-shot egg sequence between AllCannotClick and AllClickReset: egg01 grows and spins at
 * the given point, then egg02 replaces it and falls to world (0,-9,0) after a second, and the
 * caller's callback runs before clicks are reset.
 */
using UnityEngine;
using System.Collections;

public class L7Egg : Singleton<L7Egg>
{
    public GameObject egg01;
    public GameObject egg02;

    DelegateVFromV m_oncmplete;



	// Use this for initialization
	void Start ()
    {
	
	}

    public void Create(Vector3 p,DelegateVFromV param)
    {
        m_oncmplete = param;
        ToolManagerLevel7.AllCannotClick();
        beginToShow(p);
    }

    void beginToShow(Vector3 p)
    {
        p.z = egg01.transform.position.z;
        egg01.transform.position = p;
        egg01.transform.localEulerAngles = Vector3.zero;
        egg01.transform.localScale = new Vector3(0, 0, 1);
        egg01.SetActive(true);

        egg02.SetActive(false);
        // egg02 starts at its parent's origin, not at the point where egg01 grew.
        egg02.transform.localPosition = Vector3.zero;

        Hashtable args = iTween.Hash("time", 0.5f,
            "from", 0,
            "to", 7,
            "onupdate", "onscale",
            "oncomplete", "_EventComplete",
            "easetype", iTween.EaseType.easeInCirc);
        // Scale goes from 0 to 7 over 0.5 s through onscale, then _EventComplete fires.
        iTween.ValueTo(gameObject, args);
    }

    void onscale(float v)
    {
        Vector3 to = new Vector3(v, v, 1);
        egg01.transform.localScale = to;

        // Spin is 30 degrees per iTween update, so the total turn depends on frame rate rather
        // than time.
        egg01.transform.Rotate(0, 0, -30);
    }

    void _EventComplete()
    {
        egg01.SetActive(false);
        egg02.SetActive(true);
        BOSound.seven_haidaochuan_jidan();
        Hashtable args = iTween.Hash("position", new Vector3(0, -9, 0),
            "time", 0.8f,
            "easetype", iTween.EaseType.easeInQuint,
            "delay", 1,
            "onstart", "_StartDown",
            "onstarttarget", gameObject,
            "oncomplete", "_EndComplete",
            "oncompletetarget", gameObject);
        iTween.MoveTo(egg02, args);
    }

    void _StartDown()
    {
        BOSound.seven_haidaochuan_jidanhualuo();
    }

    void _EndComplete()
    {
        if (m_oncmplete != null)
        {
            m_oncmplete();
            // Cleared after use so the callback fires once per Create.
            m_oncmplete = null;
        }

        ToolManagerLevel7.AllClickReset();
    }
}
