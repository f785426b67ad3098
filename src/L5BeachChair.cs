/*
 * Beach chair that, once placed, shows a boy playing the first of three clips. Each allowed touch
 * moves him on at random: from the first clip to the second or third, and from the third to the
 * first or second. Entering the third clip starts a music sound and leaving it stops the sound.
 * Touches during the second clip change nothing.
 */
using UnityEngine;
using System;

public class L5BeachChair : L5TouchBase
{

	[Serializable]
	public class EventBoy
	{
		public GameObject m_Boy;
		Animator m_Animator;
		/// <summary>
		/// Index 0 is the start clip; the touch handling has no branch out of index 1.
		/// </summary>
		string[] m_clipName = new string[] { "L5_shuijiao", "L5_heyinliao", "L5_yinyue" };
		public void startAnimation()
		{
			// The animator is fetched here, so setAnimation relies on startAnimation having run
			// first.
			m_Animator = m_Boy.GetComponent<Animator>();
			m_Boy.SetActive(true);
			m_Animator.Play(m_clipName[0]);
		}
		public void setAnimation()
		{
			if (BoTouchBase.IsAnimation(m_Animator, m_clipName[0]))
			{
				string i = m_clipName[1];
				// Random.value lies in [0, 1], so about half the time the third clip is picked.
				if (UnityEngine.Random.value > 0.5f)
				{
					i = m_clipName[2];
				}
				m_Animator.Play(i);

				if (i == m_clipName[2])
				{
					BOSound.five_xiaohai_tingyinyue(true);
				}
			}
			else
			if (BoTouchBase.IsAnimation(m_Animator, m_clipName[2]))
			{
				string i = m_clipName[1];
				if (UnityEngine.Random.value > 0.5f)
				{
					i = m_clipName[0];
				}
				m_Animator.Play(i);
				// Stop is called whichever clip follows, since leaving the third clip ends the
				// music.
				BOSound.five_xiaohai_tingyinyue_Stop();
			}
		}
	}

	public EventBoy m_Boy;
	public override void OnWhenCompleteScene()
	{
		ChangToState((T) =>
		{
			if (CanTouchTime())
			{
				m_Boy.setAnimation();
			}
			return false;
		}, OnEmpty, OnEmpty, OnDoing);
	}

	override protected void OnCompleteFunction()
	{
		BoBeginning.Create(gameObject, ShowTheBoy);
	}
	void ShowTheBoy()
	{

		// Plays the effect at the chair position before the boy appears.
		ToolManagerBase.Single.InitShowOneEffect(transform.position, -5f);
		m_Boy.startAnimation();
	}
}
