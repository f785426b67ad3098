/*
 * Create runs a timed sequence between ToolManagerLevel7.AllCannotClick and AllClickReset: after a
 * second it spawns m_Effect, after another it emits the given number of particles one by one, then
 * pads the whole run to about ten seconds.
 */
using UnityEngine;
using System.Collections;

public class L7Caidai : Singleton<L7Caidai>
{
    ParticleSystem m_system;

    public GameObject m_Effect;

    void Start()
    { m_system = GetComponent<ParticleSystem>(); }

    public void Create(int count)
    {
        StartCoroutine(_Emit(count));
    }

    void PlayEffect()
    {
        BOSound.seven_haidaochuan_yanhua();
        GameObject g = (GameObject)GameObject.Instantiate(m_Effect);

        Destroy(g, 5);
    }

    void _waitPalysound()
    { BOSound.seven_haidaochuan_caidai(); }

    IEnumerator _Emit(int count)
    {
        ToolManagerLevel7.AllCannotClick();

        float time = Time.realtimeSinceStartup;
        yield return new WaitForSeconds(1);
        PlayEffect();
        yield return new WaitForSeconds(1);
        _waitPalysound();
        while (count-->0)
        {
            m_system.Emit(1);
            // One particle per wait of at least a frame, so 60 particles take roughly a second.
            yield return new WaitForSeconds(0.016f);
        }

        float dtime = Time.realtimeSinceStartup - time;
        // The start is measured in real time, so 3 seconds elapsed waits 7 more before
        // AllClickReset.
        if (dtime < 10) yield return new WaitForSeconds(10 - dtime);
        ToolManagerLevel7.AllClickReset();
    }

}
