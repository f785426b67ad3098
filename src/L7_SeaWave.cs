/*
 * Animation event that plays the sea wave sound.
 */
using UnityEngine;

public class L7_SeaWave : MonoBehaviour {

    void Ani_Sound_Wave() {
        BOSound.seven_hailang();
    }

}
