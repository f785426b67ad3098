/*
 * Singleton rain effect that attaches to a given transform and emits with sound when played, and
 * detaches and goes silent when stopped; Start begins it stopped.
 */
using UnityEngine;

public class L4Rainning : Singleton<L4Rainning> {

	private ParticleSystem m_parsys;
	// Use this for initialization
	void Start () {
		m_parsys = GetComponent<ParticleSystem>();
		StopRainning();
	}
	public void PlayRainning(Transform t)
	{
		transform.parent = t;
		transform.localPosition = new Vector3(0, 0, 5);
		m_parsys.enableEmission = true;
		if (!m_parsys.isPlaying)
		{
			m_parsys.Play();
			
		}
		getSound().Play();
	}
	public void StopRainning()
	{
		transform.parent = null;
		m_parsys.enableEmission = false;
		getSound().Stop();
	}
	public bool IsRainning()
	{
		// StopRainning only turns off emission, so both checks are needed to tell real rain apart
		// from an idle system.
		return m_parsys.isPlaying && m_parsys.enableEmission;
	}
	AudioSource getSound()
	{
		// With no AudioSource yet, BOSound is asked to set one up on this object.
		if (!gameObject.audio)
			BOSound.four_yun_xiayu(gameObject);
		return gameObject.audio;
	}

}
