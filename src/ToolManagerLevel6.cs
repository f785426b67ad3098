/*
 * A level manager published through a static field in Awake. When the base reports the tool show
 * complete, it sends OnActive to each registered behaviour and starts six_hailang on the first
 * one's object. It also spawns short-lived I_PaoPao effects and sets or clears single bits of
 * SCTouchBaseRoot2D's shared touch mode.
 */
using UnityEngine;
using System.Collections.Generic;

public class ToolManagerLevel6 : ToolManagerEveryLevelBase
{
    public GameObject I_PaoPao;

    /// <summary>
    /// Holds both L8ParticlePao and L6ParticleBeiKe instances. SendMessage works for both because
    /// they share only the OnActive method name.
    /// </summary>
    List<MonoBehaviour> m_L8ParticlePao = new List<MonoBehaviour>();

    static ToolManagerLevel6 _single = null;
    protected override void Awake()
    {
        base.Awake();

        _single = this;
    }

    public static ToolManagerLevel6 getInstance()
    {
        return _single;
    }

    protected override void OnCompleteToolShow()
    {
        foreach (MonoBehaviour mb in m_L8ParticlePao)
        {
            mb.SendMessage("OnActive");
        }

        if(m_L8ParticlePao.Count > 0)
        {
            BOSound.six_hailang(m_L8ParticlePao[0].gameObject);
        }
    }

    public void addL8ParticlePao(MonoBehaviour t)
    {
        m_L8ParticlePao.Add(t);
    }

    public void PlayOnePaoPaoBreaking(Vector3 t)
    {
        // z is fixed at -20 whatever the particle's z was, and the instance is destroyed after 0.8
        // seconds.
        t.z = -20f;
        GameObject instance = Instantiate(I_PaoPao, t, Quaternion.identity) as GameObject;
        Destroy(instance, 0.8f);
        BOSound.six_qipao_baozha();
    }

    public static void AllCannotClick(int x = 1)
    {
        int click = SCTouchBaseRoot2D.GGState;
        // A read-modify-write on GGState, so other bits keep their values; for example, state 0x13
        // with x 1 becomes 0x12.
        click = Clear_N_To_0(click, x);
        SCTouchBaseRoot2D.SetCustomMode(click);
    }

    public static void AllClickReset(int x = 1)
    {
        int click = SCTouchBaseRoot2D.GGState;
        click = Set_N_To_1(click, x);
        SCTouchBaseRoot2D.SetCustomMode(click);
    }

    /// <summary>
    /// Bits are numbered from 1: IBS(1) is 0x1 and IBS(5) is 0x10.
    /// </summary>
    static int IBS(int n)
    {
        return 1 << (n - 1);
    }

    static int Set_N_To_1(int x, int n)
    {
        x |= IBS(n);
        return x;
    }

    static int Clear_N_To_0(int x, int n)
    {
        x &= ~IBS(n);
        return x;
    }
}
