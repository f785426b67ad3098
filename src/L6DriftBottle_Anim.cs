/*
 * Two parameterless hooks, each playing one bottle sound through BOSound.
 */
using UnityEngine;

public class L6DriftBottle_Anim : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

    void AniSound_Yaohuang()
    {
        BOSound.six_piaoliuping_yaohuan();
    }

    void AniSound_Show()
    {
        BOSound.six_piaoliuping_peng();
    }
}
