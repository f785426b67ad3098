/*
 * On scene start, sets Baby2Helper's static settings, runs its user check, then initialises
 * BOSound.
 */
using UnityEngine;

public class LogoEnter : MonoBehaviour
{
    void Start()
    {
        OnInitGameSystem();
    }

    public static void OnInitGameSystem()
    {
        Baby2Helper.APPBASE64 = "YOUR_LICENSE_PUBLIC_KEY_BASE64";
        Baby2Helper.APPSKUPREMIUM = "game_unlock";
        Baby2Helper.APPIDENTIFITER = "unlock.beachouting.example";
        // Comes after the three assignments so they are already set when CheckUser runs.
        Baby2Helper.getInstance().CheckUser();

        BOSound.OnInitScript();
    }
}
