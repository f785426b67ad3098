/*
 * Drives the level 2 baby's Animator. Tool scripts ask for an action (combing, washing) that is
 * accepted only while the baby is in the "DoNothing" state. The baby keeps the tool's transform
 * and messages it back when the action completes. Once the scene is complete, taps on the baby
 * cycle through three idle actions. The animation helper methods play sounds and start effects
 * through ToolManagerLevel2.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class BabyLevel2 : SCTouchBaseDelegate {

    private int m_random = 0;

    private Animator myAnimator;

    /// <summary>
    /// Taps walk through these in order. m_random starts at 0 and is incremented before use, so the
    /// first tap plays Makefun.
    /// </summary>
    private string[] m_Actions = { 
	                              "Baredteeth",
                                  "Makefun",
                                  "Sleepy"
                              };
    /// <summary>
    /// These hold the tool that started the current comb or wash so it can be told when that action
    /// ends; each is null when nothing is pending.
    /// </summary>
    Transform _combObject;
    Transform _towel;

    void Awake()
    {
        myAnimator = GetComponent<Animator>();
        // Only a tap on the baby does work here; the other two touch phases are given OnEmpty.
        ChangToState(new OnTouchEventCall(ClickBabyEvent),
                     new OnTouchEventCall(OnEmpty),
                     new OnTouchEventCall(OnEmpty),
                     new OnTouchOverCall(this.OnDoing));
    }

    /// <summary>
    /// Returns false and changes nothing unless the baby is idle, so the caller can leave its tool
    /// as it was.
    /// </summary>
    public bool BabyComb(Transform t)
    {
        if (IsIdeState())
        {
            myAnimator.Play("L2_shutou");
            _combObject = t;

            BOSound.two_shuzi_tiaoyue();
            return true;
        }
        return false;
    }

    public void BabyCompleteComb()
    {
        // The comb is messaged and then forgotten, so a second completion call sends nothing.
        if(_combObject != null)
        {
            _combObject.SendMessage("BabyCompleteComb");
        }
        _combObject = null;
    }

    public void Snotty()
    {
        myAnimator.Play("Snotty");
    }

    public void Snottying()
    {
        myAnimator.SetTrigger("Snottying");
    }

    public bool WashFace(Transform t)
    {
        if (IsIdeState())
        {
            myAnimator.Play("L2_xilian");
            _towel = t;
            return true;
        }
        return false;
    }
    public void CompleteWashFace()
    {
        if (_towel != null)
        {
            // DontRequireReceiver lets the towel lack a CompleteWashFace method without an error;
            // the comb message above has no such option.
            _towel.SendMessage("CompleteWashFace", SendMessageOptions.DontRequireReceiver);
        }
        _towel = null;
    }

    public void BrushTeeth()
    {
        myAnimator.Play("BrushTeeth");
    }

    public void CompleteBrushTeeth()
    {
        // Starts the teeth effect at once and returns the baby to DoNothing 1.05 s later, which
        // makes it idle and able to accept tools again.
        StartCoroutine(_waitStarToCompleteTeeth());
    }

    IEnumerator _waitStarToCompleteTeeth()
    {
        Anim_Effect_Shuaya();

        yield return new WaitForSeconds(1.05f);
        myAnimator.Play("DoNothing");
    }

    protected bool IsAnimation(Animator anim, string name)
    {
        // The name is matched with its "Base Layer." prefix on layer 0 only, so states on other
        // layers never count.
        if (anim.GetCurrentAnimatorStateInfo(0).IsName("Base Layer." + name))
        {
            return true;
        }
        return false;
    }
    public bool IsIdeState()
    {
        return IsAnimation(myAnimator, "DoNothing");
    }
    #region 	<--		触摸状态		-->

    bool ClickBabyEvent(Vector3 T)
    {
        // Reacts only after the scene is marked complete and while idle, and returns false in
        // every case.
        if (ToolManagerBase.Single.getIsCompleteScene() && IsIdeState())
        {
            // With three actions m_random goes 0→1→2→0, so successive taps play Makefun, Sleepy,
            // Baredteeth, then Makefun again.
            m_random = (m_random + 1) % m_Actions.Length;
            myAnimator.Play(m_Actions[m_random]);
        }
        return false;
    }

    #endregion
    #region 	<--		动画函数		-->
   
    void AniSound_Xilian()
    {
        BOSound.two_maojing_xilian();

    }


    void Anim_Effect_Xilian()
    {
        BOSound.common_xiaohai_xiao();
        // The Xilian, Shutou and Biti effects all start effect 0, while Shuaya starts effect 1.
        ToolManagerLevel2.getInstance().StartEffect(0);
    }

    void Anim_Effect_Shuaya()
    {
        BOSound.common_xiaohai_yachixingxing();
        ToolManagerLevel2.getInstance().StartEffect(1);
    }

    void Anim_Effect_Shutou()
    {
        BOSound.common_xiaohai_xiao();
        ToolManagerLevel2.getInstance().StartEffect(0);
    }

    void Anim_Effect_Biti()
    {
        BOSound.common_xiaohai_xiao();
        ToolManagerLevel2.getInstance().StartEffect(0);
    }

    void Anim_Sound_Shutou()
    {
        BOSound.two_shuzi_shutou();
    }

    void AnimSound_Zhijinchabizi()
    {
        BOSound.two_zijin_chabizi();
    }


    void AnimSound_IdleCiya()
    {
        BOSound.two_xiaohai_chiya();
    }

    void AnimSound_IdleDahaha()
    {
        BOSound.two_xiaohai_haqian();
    }

    void AnimSound_IdleSleep()
    {
        BOSound.two_xiaohai_kun();

    }

    #endregion
}
