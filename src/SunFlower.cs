/*
 * Handles the sunflower. WakeUp shows Land and enables clicks. Each click on the flower toggles
 * between its loop and idle states. Entering the loop spawns one or two sunlights and makes the
 * boy dance with music. Leaving it stops the music. The static Single lets each SunLight ask for a
 * spark where it was clicked.
 */
using UnityEngine;

public class SunFlower : ToolBase
{

    public GameObject SunLight;
    public GameObject SparkOfSunLight;
    private Transform SpawnePos;
    private GameObject Land;




    private bool HadWakeUp = false;
    private Animator m_thisAnimator;
    private static SunFlower Single;
    // Use this for initialization
    void Start()
    {
        SpawnePos = transform.FindChild("Pos");
        Land = transform.FindChild("Land").gameObject;
        Single = GetComponent<SunFlower>();
        m_thisAnimator = GetComponent<Animator>();
    }

    public override void OnUpdate()
    {
        if (Input.GetMouseButtonDown(0) && HadWakeUp)
        {
            if (Physics2D.OverlapPoint(Camera.main.ScreenToWorldPoint(Input.mousePosition)) == collider2D)
            {
                AnimSwitcher();
            }
        }
    }

    public static SunFlower sunFlower()
    {
        return Single;
    }

    public override void Special()
    {
    }

    public override void WakeUp()
    {
        HadWakeUp = true;
        Land.SetActive(true);

    }

    void SpawnSunLight()
    {

        // Integer Random.Range excludes 3, so one or two lights spawn per click.
        int num = Random.Range(1, 3);

        for (int i = 0; i < num; i++)
        {
            GameObject obj = GameObject.Instantiate(SunLight, SpawnePos.position, transform.rotation) as GameObject;
            // Each light is pushed upward with a sideways part between -0.5 and 0.5, all scaled by
            // 200, so the lights spread in a fan.
            obj.rigidbody2D.AddForce((Vector2.up + Vector2.right * Random.Range(-0.5f, 0.5f)) * 200f);
            BOSound.one_xiangrikui_xingxingtiaochu();
        }
    }

    public void SpawnSunLightSpark(Vector3 pos)
    {
        GameObject obj = GameObject.Instantiate(SparkOfSunLight, pos, transform.rotation) as GameObject;
        GameObject.Destroy(obj, 1.0f);
    }

    public void AnimSwitcher()
    {
        // The current Animator state picks the branch, so a click while looping switches back to
        // idle.
        if (!BoTouchBase.IsAnimation(m_thisAnimator, "SunFlowerLoop"))
        {
            SpawnSunLight();
            m_thisAnimator.Play("SunFlowerLoop");
            FirstLevelManager.Manager().BabyDance();

            BOSound.common_xiaohai_tiaowu(true);

        }
        else
        {
            m_thisAnimator.Play("SunFlowerIdle");
            FirstLevelManager.Manager().MusicStop();

            BOSound.common_xiaohai_tiaowu_Stop();

        }
    }

    void BabyIdle()
    {
        FirstLevelManager.Manager().MusicStop();


    }


}
