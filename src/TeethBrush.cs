/*
 * The tooth brush: MSGPlayJumpState enables the animator, plays Cup and enables touch. A touch
 * plays Teethbrush only from Empty while the baby is idle. Animation events tell the manager to
 * start and finish brushing and play sounds.
 */
using UnityEngine;

public class TeethBrush : L2ToolBase
{
    Animator myAnimator;

    void Awake()
    {
        InitTouchEvent();
        myAnimator = GetComponent<Animator>();
    }

    private bool _ontouchbase(Vector3 T)
    {
        if (IsAnimation(myAnimator, "Empty") && Level2Manager.manager().IsBobyIdeState())
            myAnimator.Play("Teethbrush");
        return false;
    }

    private void MSGPlayJumpState()
    {
        myAnimator.enabled = true;
        myAnimator.Play("Cup");

        ChangToState(_ontouchbase, OnEmpty, OnEmpty, OnDoing);
    }

    void FinishSmear() {
        Level2Manager.manager().BabyCompleteBrushTeeth();
    }

    void ShowYourTeethBaby() {
        Level2Manager.manager().BabyBrushTeeth();
    }

    void AnimSoundTeethJump()
    {
        BOSound.two_yashua_tiaoyue();
    }

    void AnimSoundTeethJiyagao()
    {
        BOSound.two_yashua_tuyagao();
    }

    void AnimsoundTeethShuaya()
    {
        BOSound.two_yashua_shuaya();
    }
}
