/*
 * Plays drink sounds when animation clips call its two event methods.
 */
using UnityEngine;

public class L3DrinkAnimEvent : MonoBehaviour
{
    private void AniSound_down()
    {
        BOSound.three_yinliao_xiguanluoxia();
    }

    private void AniSound_drink()
    {
        BOSound.three_yinliao_heyinliao();
    }
}
