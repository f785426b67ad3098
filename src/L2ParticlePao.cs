/*
 * Lets a touch pop one particle. On touch-down it reads the live particles and searches from the
 * last index for one whose square footprint, centred on the particle, contains the touch point. It
 * then kills that particle and plays a breaking effect at its position. The component registers
 * itself for touches in Start, and the editor gizmo outlines the same squares.
 */
using UnityEngine;


//接受消息
public class L2ParticlePao : MonoBehaviour ,
	EventListenerTouch
{
	private const int MAX_NUMBER = 200;

	public bool m_isPlayer;
	private ParticleSystem m_ParticleSystem;
	private ParticleSystem.Particle[] mPars = new ParticleSystem.Particle[MAX_NUMBER];



	void Start() {
		m_ParticleSystem = particleSystem;
		SCTouchBaseRoot2D.RegisterListenerTouch(this);
	}

	public bool ListenerTouchDown(Vector3 T) {
		return JudgeClickPaoPao(T);
	}
	
	private bool JudgeClickPaoPao(Vector3 mP) {
		bool tFindItem = false;
		if (m_ParticleSystem == null) {
			return false;
		}
		mP.z = 0;
		// Only as many particles as the 200-slot buffer holds are read and tested.
		int alive = m_ParticleSystem.GetParticles(mPars);
		Bounds tBounds = new Bounds();
		for (int i=alive - 1; i >= 0; i--) {
			ParticleSystem.Particle par = mPars[i];
			if (par.lifetime < 0) {
				continue;
			}
			Vector3 tPos = par.position;
			tPos.z = 0;
			tBounds.center = tPos;
			// The footprint is a par.size square in x and y. A depth of 10 keeps the flattened z=0
			// touch point inside it.
			tBounds.size = new Vector3(par.size, par.size, 10);
			if (tBounds.Contains(mP)) {
				// A negative lifetime ends the particle once the buffer is written back.
				par.lifetime = -1;
				mPars[i] = par;
				tFindItem = true;

				ToolManagerLevel2.getInstance().PlayOnePaoPaoBreaking(tPos);
				break;
			}
		}

		// The buffer is always written back so that an edited particle takes effect.
		m_ParticleSystem.SetParticles(mPars, alive);

		return tFindItem;
	}

	
	void OnDrawGizmosSelected() {
		if (!m_isPlayer) {
			return;
		}
		ParticleSystem.Particle[] pars = new ParticleSystem.Particle[MAX_NUMBER];
		int alive = m_ParticleSystem.GetParticles(pars);
		Bounds tBounds = new Bounds();
		for (int i=0; i < alive; i++) {
			ParticleSystem.Particle par = pars[i];
			if (par.lifetime < 0) {
				continue;
			}
			Vector3 tPos = par.position;
			tPos.z = 0;
			tBounds.center = tPos;
			tBounds.size = new Vector3(par.size, par.size, 10);
			Gizmos.DrawWireCube(tBounds.center, tBounds.size);
		}
		
	}
}
