/*
 * Makes the particles of its system tappable. It registers for touch-down events with
 * SCTouchBaseRoot2D and with the level manager, whose OnActive starts the system. On a touch it
 * removes at most one particle whose square covers the tap, asks the manager for the burst effect
 * and writes the particles back.
 */
using UnityEngine;

public class L8ParticlePao : MonoBehaviour, EventListenerTouch {
    const int MAX_NUMBER = 200;

    public bool m_isPlayer;
    protected ParticleSystem m_ParticleSystem;
    /// <summary>
    /// The buffer is reused across touches, and GetParticles reads at most 200 particles into it.
    /// </summary>
    ParticleSystem.Particle[] mPars = new ParticleSystem.Particle[MAX_NUMBER];
    // Use this for initialization
    void Start()
    {
        m_ParticleSystem = particleSystem;
        SCTouchBaseRoot2D.RegisterListenerTouch(this);
        ToolManagerLevel6.getInstance().addL8ParticlePao(this);

    }

    public void OnActive()
    {
        if(!m_ParticleSystem.isPlaying)
            m_ParticleSystem.Play();
    }

    public bool ListenerTouchDown(Vector3 T)
    {
        return JudgeClickPaoPao(T);
    }

    bool JudgeClickPaoPao(Vector3 mP)
    {
        bool ret = false;
        if (m_ParticleSystem == null)
            return false;
        // Both the tap and each particle have z zeroed, so the hit test is purely 2D.
        mP.z = 0;

        int count = m_ParticleSystem.GetParticles(mPars);
        Bounds b = new Bounds();
        for(int i = count - 1; i >= 0; --i)
        {
            ParticleSystem.Particle mPar = mPars[i];
            // Skips particles already marked dead with a negative lifetime.
            if(mPar.lifetime < 0)
            {
                continue;
            }
            Vector3 p = mPar.position;
            p.z = 0;
            b.center = p;
            // A particle of size 0.5 at (1, 1) accepts taps from 0.75 to 1.25 on each axis; the
            // depth of 10 only keeps z from mattering.
            b.size = new Vector3(mPar.size, mPar.size, 10);
            if(b.Contains(mP))
            {
                mPar.lifetime = -1;
                // Particle is a struct, so the changed copy has to go back into the array. A
                // negative lifetime removes the particle once SetParticles applies it.
                mPars[i] = mPar;
                ret = true;
                ToolManagerLevel6.getInstance().PlayOnePaoPaoBreaking(p);
                break;
            }
        }
        // The particles are written back with the same count even when nothing was hit.
        m_ParticleSystem.SetParticles(mPars, count);
        return ret;
    }

    /// <summary>
    /// An editor gizmo draws each live particle's hit square, only when m_isPlayer is set.
    /// </summary>
    void OnDrawGizmosSelected()
    {
        if (!m_isPlayer)
            return;
        if (m_ParticleSystem == null)
            return;

        ParticleSystem.Particle[] mPars = new ParticleSystem.Particle[MAX_NUMBER];

        int count = m_ParticleSystem.GetParticles(mPars);
        Bounds b = new Bounds();
        for (int i = 0; i < count; ++i)
        {
            ParticleSystem.Particle mPar = mPars[i];
            if (mPar.lifetime < 0)
            {
                continue;
            }
            Vector3 p = mPar.position;
            p.z = 0;
            b.center = p;
            b.size = new Vector3(mPar.size, mPar.size, 10);

            Gizmos.DrawWireCube(b.center, b.size);
        }
    }

}
