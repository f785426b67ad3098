/*
 * Lets touches pop single balloon particles. Start registers it with SCTouchBaseRoot2D. Each
 * touch-down copies up to 55 particles, tests a square box around each on the z = 0 plane, marks
 * the first hit with negative lifetime, plays a sound and writes the buffer back.
 */
using UnityEngine;
/// <summary>
/// L 5 粒子点击会爆炸的泡泡气球和水波纹效果实现
/// </summary>
public class L5ParticleQiqiu : MonoBehaviour,EventListenerTouch
{
	const int MAX_NUMBER = 55;
	ParticleSystem.Particle[] mPars = new ParticleSystem.Particle[MAX_NUMBER];
	ParticleSystem m_ParticleSystem ;
	Vector3 m_thisPosition ;
	bool m_isPlayer ;
	
	void Start()
	{
		m_ParticleSystem = particleSystem;
		m_thisPosition = transform.position;
		m_thisPosition.z = 0;
		
		m_isPlayer = true;
		SCTouchBaseRoot2D.RegisterListenerTouch(this);
	}
	#region implemented abstract members of EventListenerTouch

	public bool ListenerTouchDown (Vector3 T)
	{
		return JudgeClickPaoPao(T);
	}

	#endregion
	private bool JudgeClickPaoPao(Vector3 mP)
	{
		if(m_ParticleSystem == null)
		{
			return false;
		}
		
		bool isClicked = false;
		mP.z = 0;
		
		int numberSum = m_ParticleSystem.GetParticles(mPars);
		
		Bounds b = new Bounds();
		
		// Walks the buffer from its end and breaks at the first hit, so one touch pops at most one
		// particle; negative lifetimes mark particles already popped.
		for(int i = numberSum - 1;i >= 0;i--)
		{
			ParticleSystem.Particle var = mPars[i];
			
			if(var.lifetime < 0)
			{
				continue ;
			}
			
			Vector3 p = var.position;
			p.z = 0;
			b.center = p;
			// Depth 10 keeps the flattened touch inside on z. A particle at (1, 2) of size 0.5
			// accepts x 0.75..1.25 and y 1.75..2.25.
			b.size = new Vector3(var.size,var.size,10);
			
			if(b.Contains(mP))
			{
				var.lifetime = -1;
				mPars[i] = var;
				isClicked = true;
				
				BOSound.five_qiqiu_bazhao() ;
				
				break ;
			}
		}
		
		m_ParticleSystem.SetParticles(mPars,numberSum);
		
		return isClicked;
	}
	
	void OnDrawGizmosSelected()
	{
		// m_isPlayer is set in Start, so boxes only draw after Start has run.
		if(!m_isPlayer)
		{
			return ;
		}
		
		ParticleSystem.Particle[] mPars = new ParticleSystem.Particle[MAX_NUMBER];
		
		int numberSum = m_ParticleSystem.GetParticles(mPars);
		
		Bounds b = new Bounds();
		
		for(int i = 0;i < numberSum;i++)
		{
			ParticleSystem.Particle var = mPars[i];
			
			if(var.lifetime < 0)
			{
				continue ;
			}
			
			Vector3 p = var.position;
			p.z = 0;
			b.center = p;
			b.size = new Vector3(var.size,var.size,10);
			Gizmos.DrawWireCube(b.center,b.size) ;
		}
	}
}
