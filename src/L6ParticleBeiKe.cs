/*
 * A shared particle emitter that registers with the level manager in Start, so the manager's
 * OnActive broadcast triggers a burst. A burst emits one particle every 0.016 seconds; for
 * example, 20 particles take about 0.32 seconds.
 */
using UnityEngine;
using System.Collections;

public class L6ParticleBeiKe : Singleton<L6ParticleBeiKe>
{
    ParticleSystem m_ParticleSystem;
    // Use this for initialization
    void Start()
    {
        m_ParticleSystem = particleSystem;
        ToolManagerLevel6.getInstance().addL8ParticlePao(this);
    }


    public  void OnActive()
    {
        Emit(20);
    }

    public void Emit()
    {
        Emit(20);
    }

    public void Emit(int count)
    {
        StartCoroutine(_Emit(count));
    }

    IEnumerator _Emit(int count)
    {
        while (count-- > 0)
        {
            m_ParticleSystem.Emit(1);
            yield return new WaitForSeconds(0.016f);
        }
    }
}
