/*
 * Level-select button: a click plays the click sound and fades out to the scene named by the
 * chosen enum value's text, for example "Level3".
 */
using UnityEngine;

public class BoSelectLevel : SCTouchButton2D
{
    public enum LevelNumber
    {
        Level1,
        Level2,
        Level3,
        Level4,
        Level5,
        Level6,
        Level7,
        Level8
    }
    [SerializeField]
    private LevelNumber _mLevelName;

    public override void OnClick ()
    {
        if (Debug.isDebugBuild) {
            Debug.Log ("select level : " + _mLevelName.ToString ());
        }

        BOSound.moshi_batton_click ();
        UI_FadeOut.Create (_mLevelName.ToString (), null);
    }
}
