/*
 * Makes the alarm react once per wake-up. WakeUp arms it, and the next click that lands on its
 * collider fires the "Play" trigger and disarms it. Special fires the same trigger without any
 * check. Stop and ActiveAnim pass the alarm's effects to FirstLevelManager: they make the boy
 * sleepy or idle, wake every tool and stop the music.
 */
using UnityEngine;

public class Alarm : ToolBase
{
    public GameObject[] posList;

    protected GameObject Mode;

    private bool playing;
    private bool sleepy;
    private int alarmPosIndex;

	// Use this for initialization
	void Start () {
        Mode = transform.FindChild("Mode").gameObject;
	}
	
    public override void OnUpdate()
    {
        // playing is set only by WakeUp and is cleared after the first hit, so each wake-up allows
        // exactly one click-triggered animation.
        if (playing && Input.GetMouseButtonDown(0))
        {
            if (collider2D.OverlapPoint(Camera.main.ScreenToWorldPoint(Input.mousePosition)))
            {
                gameObject.GetComponent<Animator>().SetTrigger("Play");
                playing = false;
            }
        }
    }

    public override void Special()
    {
        gameObject.GetComponent<Animator>().SetTrigger("Play");
    }

    public override void WakeUp()
    {
        playing = true;
    }

    void NextPos()
    {
        alarmPosIndex++;
        // NextPos re-invokes itself every second until the index passes the last entry. With three
        // entries and a start at 0 it goes 1, then 2, then wraps to 0 and stops rescheduling.
        if (alarmPosIndex >= posList.Length)
        {
            alarmPosIndex = 0;
        }
        else
        {
            Invoke("NextPos", 1.0f);
        }
    }

    void Stop()
    {
        // The first call sends BabySleepy and later calls send BayIdle, since sleepy is never
        // cleared.
        if (!sleepy)
        {
            FirstLevelManager.Manager().BabySleepy();
            sleepy = true;
        }
        else
        {
            FirstLevelManager.Manager().BayIdle();
        }
    }


    void AniSound_Jump()
    {
        BOSound.one_naozhong_tiaoyue();
    }
    void AniSound_Huang()
    {
        BOSound.one_naozhong_yaohuan();
    }
    void ActiveAnim()
    {
        AniSound_Huang();
        FirstLevelManager.Manager().WakeUpEveryOne();
        FirstLevelManager.Manager().MusicStop();
    }
}
