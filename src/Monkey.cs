/*
 * Controls the monkey. WakeUp makes it active, and while no music plays it repeats "PlayOnce"
 * every three seconds. A click on its collider toggles the music. Starting sets the Music trigger,
 * makes the boy sing, turns on NodeSpawner and plays the audio. Stopping undoes each of these and
 * fades out every Node. The static monkey reference lets notes ask it for explosion effects.
 */
using UnityEngine;

public class Monkey : ToolBase
{
    private bool Active;
    private bool playingMusic;

    protected GameObject Music;

    private Animator myAniamtor;

    public GameObject[] MusicExplodePart;

    /// <summary>
    /// Time of the last idle animation; WakeUp and RndAnim both reset it.
    /// </summary>
    private float time = 0f;
    static Monkey monkey;
	// Use this for initialization
	void Start () {
        Music = transform.FindChild("Music").gameObject;
        myAniamtor = GetComponent<Animator>();
        monkey = GetComponent<Monkey>();
	}

    public override void OnUpdate()
    {
        // Any click calls PlayMusic, which itself checks both the hit and Active.
        if (Input.GetMouseButtonDown(0))
        {
            PlayMusic();
        }

        if (Active && !playingMusic)
        {
            float _t = Time.time;
            // Example: woken at 10 s with no music, the next PlayOnce fires on the first update at
            // or after 13 s.
            if (_t - time >= 3f)
            {
                RndAnim();
            }
        }
    }

    public override void OnTouching()
    {
        if (!myAniamtor.GetCurrentAnimatorStateInfo(0).IsName("Active"))
        {
            myAniamtor.SetTrigger("Touching");
        }
    }

    void PlayMusic()
    {
        // Physics2D.OverlapPoint returns a single collider, so another collider at the same point
        // can take the click instead of the monkey.
        if (Physics2D.OverlapPoint(Camera.main.ScreenToWorldPoint(Input.mousePosition)) == collider2D && Active)
        {
            if (!playingMusic)
            {
                MusicStart();
            }
            else
            {
                MusicStop();
            }
        }
    }

    public void MusicStart()
    {

        myAniamtor.SetTrigger("Music");
        playingMusic = true;
        FirstLevelManager.Manager().BabySing();

        NodeSpawner.PlayMusic();

        audio.Play();

        BOSound.one_houzi_yingyue1(true);
    }

    public void MusicStop()
    {
        myAniamtor.SetTrigger("Stop");
        playingMusic = false;
        FirstLevelManager.Manager().MusicStop();
        NodeSpawner.StopMusic();
        // Notes still on screen fade and are destroyed over one second instead of waiting out
        // their own 6 s timer.
        DestroyNode();
        audio.Stop();

        BOSound.one_houzi_yingyue1_Stop();
    }

    public override void Special()
    {
        myAniamtor.SetTrigger("PlayOnce");

    }

    public override void WakeUp()
    {
        myAniamtor.SetTrigger("PlayOnce");
        Active = true;
        
        time = Time.time;
    }

    void DestroyNode()
    {
        GameObject[] obj = GameObject.FindGameObjectsWithTag("Node");
        for (int i = 0; i < obj.Length; i++)
        {
            obj[i].GetComponent<Node>().HideAndDestroy();
        }

    }
    public static Monkey musicSpawner()
    {
        return monkey;
    }

    public void SpawnMusicExplodePart(Vector3 v)
    {
        // Integer Random.Range excludes the upper bound, so any entry of MusicExplodePart can be
        // picked; the copy is destroyed after one second.
        GameObject obj = GameObject.Instantiate(MusicExplodePart[Random.Range(0, MusicExplodePart.Length)], v, Quaternion.identity) as GameObject;
        GameObject.Destroy(obj, 1.0f);
    }

    void RndAnim()
    {
        myAniamtor.SetTrigger("PlayOnce");
        time = Time.time;
    }
}
