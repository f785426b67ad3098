/*
 * Back button loaded once from the Config/UI_TouchBack resource. A click plays a sound and fades
 * to the Select scene.
 */
using UnityEngine;

public class UI_TouchBack : SCTouchButton2D {

	private static UI_TouchBack _single = null;
    private static UI_TouchBack Manager
    { 
        get
        {
            if (_single == null)
            {
				_single = SCUtil.get<UI_TouchBack>("Config/UI_TouchBack");
				Resources.UnloadUnusedAssets();
            }
            return _single;
        }
    }
	
	public static void Create()
	{
		// Reading Manager is enough to load and cache the instance.
		Manager.GetInstanceID();
	}

    public override void OnClick()
    {
        if (JudgeCanClick())
        {   
			BOSound.moshi_fanhui();
            UI_FadeOut.Create("Select");
        }
    }
    private bool JudgeCanClick()
    {
        return true;
    }
}
