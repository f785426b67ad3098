/*
 * Handles the sun. After WakeUp, a click on the idle sun scales it to 1.5 and plays the next of
 * three reactions in turn. Each reaction is paired with a matching boy animation and sound through
 * FirstLevelManager. Special turns the scene to daytime, and ScaleBack returns the scale to one.
 */
using UnityEngine;

public class Sun : ToolBase
{

    private bool HadWakeUp = false;

    private Animator myAnimator;

    /// <summary>
    /// Next reaction to play: 0 is Dahaha, 1 is hallow, 2 is ShowTeeth, and after that it wraps
    /// back to 0.
    /// </summary>
    private int animIndex = 0;
    void Start()
    {
        myAnimator = GetComponent<Animator>();
    }

    public override void OnUpdate()
    {
        if (Input.GetMouseButtonDown(0) && HadWakeUp)
        {
            if (collider2D.OverlapPoint(Camera.main.ScreenToWorldPoint(Input.mousePosition)))
            {
                // Only an idle sun reacts, so a click during a reaction is ignored and does not
                // advance animIndex.
                if (BoTouchBase.IsAnimation(myAnimator, "idle"))
                {
                    iTween.ScaleTo(gameObject, Vector3.one * 1.5f, 1.0f);
                    TouchPlay();
                }
            }
        }
    }

    void TouchPlay()
    {
        switch (animIndex)
        {
            case 0:
                myAnimator.SetTrigger("Dahaha");
                FirstLevelManager.Manager().BabyDahaha();

                BOSound.one_taiyang_haqian();
                animIndex = 1;
                break;
            case 1:
                myAnimator.SetTrigger("hallow");
                FirstLevelManager.Manager().BabyHallow();

                BOSound.one_taiyang_zhaoshou();
                animIndex = 2;
                break;
            case 2:
                myAnimator.SetTrigger("ShowTeeth");
                FirstLevelManager.Manager().BabyShowTeeth();
                animIndex = 0;

                AniSound_Xiujirou();
                break;
        }
    }

    public override void Special()
    {
        FirstLevelManager.Manager().DayTime();
    }

    public override void WakeUp()
    {
        gameObject.GetComponent<Animator>().SetTrigger("PlayOnce");
        HadWakeUp = true;
    }

    void ScaleBack()
    {
        iTween.ScaleTo(gameObject, Vector3.one, 1.0f);
    }

    void AniSound_Xiujirou()
    {
        BOSound.one_taiyang_jirou();
    }

}
