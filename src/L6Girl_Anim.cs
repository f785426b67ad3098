/*
 * One parameterless hook that plays a girl sound through BOSound.
 */
using UnityEngine;

public class L6Girl_Anim : MonoBehaviour {



    void AniSound_Shangfu()
    {
        BOSound.six_xiaonvhai_shangfu();
    }
}
