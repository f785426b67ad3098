/*
 * Plays the "Sea" animation on request, and plays the wave sound whenever Ani_WaveSound is called.
 */
using UnityEngine;


public class L8Sea : MonoBehaviour
{
    public Animator mx_SeaAnimator;

    public void setAnimatorEnable ()
    {
        mx_SeaAnimator.Play ("Sea");
    }

    void Ani_WaveSound ()
    {
        BOSound.eight_hailang ();
    }
}
