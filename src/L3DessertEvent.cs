/*
 * Plays dessert sounds when animation clips call its two event methods.
 */
using UnityEngine;

public class L3DessertEvent : MonoBehaviour
{
    private void AniSound_LeftRightShake()
    {
        BOSound.three_shiwuhe_yaohuan();
    }

    private void AniSound_Fooldown()
    {
        BOSound.three_shiwuhe_shiwuchuxian();
    }
}
