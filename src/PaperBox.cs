/*
 * The tissue box: MSGCompleteStage1 enables touch, and a touch plays the box clip only while the
 * box and the baby are idle. The SpawnPaper animation event creates a tissue from the loaded
 * prefab at SpawnPos, moves it to pos and makes the baby snotty.
 */
using UnityEngine;

public class PaperBox : L2ToolBase
{

    private GameObject Paper;
    private Vector3 spawPos;
    Animator mAnimator;


    void Awake()
    {
        InitTouchEvent();
        mAnimator = GetComponent<Animator>();
    }

    void Start()
    {
        Paper = Resources.Load("Prefabs/Level2/Paper") as GameObject;
        spawPos = transform.FindChild("SpawnPos").position;
    }

    public Transform pos;

    void MSGCompleteStage1()
    {
        ChangToState(T =>
        {
            ActionSpawnPaper();
            return false;
        }, OnEmpty, OnEmpty, OnDoing);
    }

    void SpawnPaper()
    {
        GameObject go = Instantiate(Paper, spawPos, transform.rotation) as GameObject;
        iTween.MoveTo(go, pos.position, 1.0f);
        Level2Manager.manager().BabySnotty();
        BOSound.two_zijin_feichu();
    }
    void ActionSpawnPaper()
    {
        if (IsAnimation(mAnimator, "Idle") && Level2Manager.manager().IsBobyIdeState())
        {
            mAnimator.Play("L2_zhijinhe2");
        }
    }
}
