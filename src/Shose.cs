/*
 * Handles the shoe. WakeUp enables its Animator. After that, a click on the shoe while it is in
 * Idle plays it, makes the boy jump and plays the jump sound, then the yaobai sound 1.3 s later.
 */
using UnityEngine;

public class Shose : ToolBase {

    private bool playing;
    private Animator myanimator;
	// Use this for initialization
	void Start () {
        myanimator = gameObject.GetComponent<Animator>();
	}

    public override void WakeUp()
    {
        myanimator.enabled = true;
        playing = true;
    }

    public override void OnUpdate()
    {

        if (playing && Input.GetMouseButtonDown(0) && collider2D.OverlapPoint(Camera.main.ScreenToWorldPoint(Input.mousePosition)))
        {
            // Requiring Idle keeps clicks made during the play animation from restarting it or the
            // sounds.
            if (BoTouchBase.IsAnimation(myanimator, "Idle"))
            {
                myanimator.SetTrigger("Play");
                FirstLevelManager.Manager().BabyJump();

                BOSound.one_xiezi_tiaoyue();
                Invoke("Sound_Yaobai",1.3f);
            }
        }
    }

    void Sound_Yaobai()
    {
        BOSound.one_xiezi_yaobai();
    }

}
