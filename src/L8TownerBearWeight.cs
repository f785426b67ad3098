/*
 * When a tower part is removed, slides every m_Weight transform down by the gap between
 * m_DistanceD and m_DistanceS over 0.5 s.
 */
using UnityEngine;

public class L8TownerBearWeight : MonoBehaviour
{
    public Transform[] m_Weight;

    public float m_DistanceS;
    public float m_DistanceD;

    public void Handle ()
    {
        if (Debug.isDebugBuild) {
            Debug.Log ("L8TownerBearWeight >= " + name, gameObject);
        }

        // Example: S = 1.2 and D = 0.4 give 0.8 units down; swapping the two gives the same
        // distance.
        float distance = Mathf.Abs (m_DistanceD - m_DistanceS);
        foreach (var t in m_Weight) {
            iTween.MoveTo (t.gameObject, t.position - Vector3.up * distance, 0.5f);
        }
    }
}
