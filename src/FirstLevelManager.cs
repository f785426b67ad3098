/*
 * Acts as the level 1 hub, reached through the static M that Start assigns, so Manager() returns
 * null before then. Tools call in to drive Boy's animations. The PlayingMusic and Sleepy flags
 * link those calls. BabyDance sets PlayingMusic, which blocks BabySleepy and changes what BayIdle
 * does. MusicStop clears the flag and returns the boy to idle.
 */
using UnityEngine;

public class FirstLevelManager : MonoBehaviour {

    public static FirstLevelManager M;


    public Window window;
    public BoyAnimCtr Boy;
    public GameObject Quilt;
    public GameObject Pillow;
    public GameObject Monkey;
    private Monkey monkeyScript;
    private bool Sleepy;

	// Use this for initialization
	void Start () {
        M = GetComponent<FirstLevelManager>();
        monkeyScript = Monkey.GetComponent<Monkey>();
	}
	
    public static FirstLevelManager Manager()
    {
        return M;
    }

    public void DayTime()
    {
        BOSound.one_taiyang_tianliang();
        window.DayTimeWindow();
    }

    public void WakeUpEveryOne()
    {
        Quilt.SetActive(false);
        Pillow.SetActive(false);
        // Every object tagged Tool is messaged, and objects with no WakeUp method are skipped
        // without error.
        GameObject[] arr = GameObject.FindGameObjectsWithTag("Tool");
        for (int i = 0; i < arr.Length; ++i)
        {
            arr[i].SendMessage("WakeUp", SendMessageOptions.DontRequireReceiver);
        }
    }
    private bool PlayingMusic;
    public void BabySleepy()
    {
        if (!PlayingMusic)
        {
            Boy.Sleepy();
            Sleepy = true;
        }
    }
    public void BabyDance()
    {
        PlayingMusic = true;
        Boy.Dance();
    }
    public void BayIdle()
    {
        if (!PlayingMusic)
        {
            Boy.Idle();
        }
        else
        {
            // While music plays, BayIdle only restarts the dance, and only once the boy has been
            // made sleepy; nothing here ever resets Sleepy.
            if (Sleepy)
                Boy.Dance();
        }
    }

    public void MusicStop()
    {
        PlayingMusic = false;
        Boy.Idle();
    }

    public void BabySing()
    {
        Boy.Sing();
    }
    public void BabyDahaha()
    {
        Boy.Dahaha();
    }

    public void BabyHallow()
    {
        Boy.TouchHallo();
    }

    public void BabyShowTeeth()
    {
        Boy.ShowTeeth();
    }

    public void BabyJump()
    {
        Boy.TouchJump();
    }
    public void MonkeyStop()
    {
        monkeyScript.MusicStop();
    }
}
