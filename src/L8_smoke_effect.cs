/*
 * Moves the smoke to the given point with z forced to -10 and restarts its clip from the start, so
 * repeated calls replay it, then plays the burst sound.
 */
using UnityEngine;

public class L8_smoke_effect : Singleton<L8_smoke_effect>
{
    private Animator m_Animator;

    void Start ()
    {
        m_Animator = GetComponent<Animator> ();
    }

    public void show (Vector3 p)
    {
        p.z = -10;
        transform.position = p;
        m_Animator.Play ("L8_smoke_effect", -1, 0f);
        BOSound.eight_chengbao_baozha ();
    }
}
