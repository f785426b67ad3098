/*
 * Level 2 tool manager with a static instance set in Awake after the base setup. It starts the
 * idle bubble particles when stage 1 completes and spawns bubble-break objects that are destroyed
 * after 0.8 seconds. It also emits bubbles one at a time and briefly shows one of two star
 * effects.
 */
using System.Collections;
using UnityEngine;

public class ToolManagerLevel2 : ToolManagerEveryLevelBase
{
    [System.Serializable]
    public class EventEffect
    {
        public GameObject m_Starffect1;
        public GameObject m_Starffect2;


        public IEnumerator StartEffect(int t)
        {
            // A t of zero or less shows the first star effect and a positive t the second; both
            // are hidden after 1.05 seconds.
            if (t <= 0)
            {
                m_Starffect1.SetActive(true);
                m_Starffect2.SetActive(false);
            }
            else
            {
                m_Starffect1.SetActive(false);
                m_Starffect2.SetActive(true);
            }
            yield return new WaitForSeconds(1.05f);
            m_Starffect1.SetActive(false);
            m_Starffect2.SetActive(false);
        }
    }

    private static ToolManagerLevel2 _single = null;
    protected override void Awake()
    {
        base.Awake();
        _single = this;
    }
    public static ToolManagerLevel2 getInstance()
    {
        return _single;
    }

    public ParticleSystem m_ParticlePaoPao;
    public ParticleSystem m_ParticlePaoPaoIdle;
    public GameObject I_PaoPao;
    public EventEffect m_Effect;

    protected override void OnCompleteToolShow()
    {
        
    }
    public void OnCompleteStage01()
    {
        BeginEmitIdlePaoPao();
    }

    public void PlayOnePaoPaoBreaking(Vector3 t)
    {
        // Forces z to -20, whatever the caller passed.
        t.z = -20;
        GameObject go = Instantiate(I_PaoPao, t, Quaternion.identity) as GameObject;
        Destroy(go, 0.8f);
        BOSound.two_paopao_baozha();
    }

    void BeginEmitIdlePaoPao()
    {
        if (!m_ParticlePaoPaoIdle.isPlaying)
        {
            m_ParticlePaoPaoIdle.Play();
        }
    }

    public void EmitOnce()
    {
        BOSound.two_shuipeng_maopaopao();
        StartCoroutine(  EmitOneByOneAsy(20));
    }

    IEnumerator EmitOneByOneAsy(int t)
    {
        // t-- > 0 emits exactly t particles, one every 0.016 seconds; EmitOnce passes 20, which
        // takes about 0.32 seconds.
        while (t-- > 0)
        {
            m_ParticlePaoPao.Emit(1);
            yield return new WaitForSeconds(0.016f);
        }
    }

    public void StartEffect(int t)
    {
        StartCoroutine(m_Effect.StartEffect(t));
    }
}
