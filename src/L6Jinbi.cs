/*
 * A scene-wide particle emitter reached through Singleton. Emit starts the system if it is
 * stopped, then keeps emission on for five seconds.
 */
using UnityEngine;
using System.Collections;

public class L6Jinbi : Singleton<L6Jinbi> {

    ParticleSystem m_PSJinbi;

    /// <summary>
    /// The ParticleSystem is looked up on first use and cached.
    /// </summary>
    ParticleSystem getPSSystem()
    {
        if(m_PSJinbi == null)
        {
            m_PSJinbi = GetComponent<ParticleSystem>();
        }

        return m_PSJinbi;
    }

    public void Emit(int count)
    {
        StartCoroutine(_emit(count));
    }

    IEnumerator _emit(int count)
    {
        if (!getPSSystem().isPlaying)
        {
            getPSSystem().Play();
        }
        getPSSystem().enableEmission = true;

        // Overlapping calls each switch emission off five seconds after their own start.
        yield return new WaitForSeconds(5f);
        getPSSystem().enableEmission = false;
    }

}
