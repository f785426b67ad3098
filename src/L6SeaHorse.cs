/*
 * After the scene completes, the sea horse drifts slowly toward random nearby points and flips to
 * face its heading. A tap in A hippocampus_2 plays A hippocampus_1, stops the drift, emits 20
 * particles from the side it faces after 0.3 seconds, and resumes drifting one second after the
 * tap. OnUpdate drives the drift through mstate_function; the tap clears it and EnterFree sets it
 * again.
 */
using UnityEngine;
using System.Collections;

public class L6SeaHorse : L6TouchBase
{
    ParticleSystem m_PSystem_Left;
    ParticleSystem m_PSystem_Right;

    DelegateVFromV mstate_function;

    Vector3 m_destination;

    void Start()
    {
        // Both child systems must exist; the sign of localScale.x decides which one fires.
        m_PSystem_Left = transform.Find("L6ParticleBeiKeLeft").GetComponent<ParticleSystem>();
        m_PSystem_Right = transform.Find("L6ParticleBeiKeRight").GetComponent<ParticleSystem>();
    }


    protected override void MoveToCompleteShadow(float t = 0.4f)
    {
        OtherMoveToShadowAboutCollider2D(t);
    }

    

    public override void OnWhenCompleteScene()
    {
        this.getAnimator().enabled = true;
        this.EnterFree();
    }


    bool _ontouch(Vector3 T)
    {
        if (CanTouchTime() && this.getAnimator().IsAnimation("A hippocampus_2"))
        {
            getAnimator().Play("A hippocampus_1");
            mstate_function = null;
            Invoke("_anim_shoot", 0.3f);
            string cancelInvoke = "EnterFree";
            // Any pending EnterFree is cancelled first, so each accepted tap restarts the full
            // one-second wait before drifting resumes.
            if (IsInvoking(cancelInvoke))
                CancelInvoke(cancelInvoke);
            Invoke(cancelInvoke, 1.0f);
        }

        return false;
    }

    void _anim_shoot()
    {
        this.Emit(20);
        BOSound.six_haima_tupaopao();
    }

    void Emit(int count) {
        
        StartCoroutine(_Emit(count));
    }

    IEnumerator _Emit(int count)
    {
        while (count-- > 0)
        {
            this.getParticleSystem().Emit(1);
            yield return new WaitForSeconds(0.016f);
        }
    }

    ParticleSystem getParticleSystem()
    {
        // A positive x scale uses the left emitter, a zero or negative one the right.
        if(this.transform.localScale.x > 0)
        {
            return m_PSystem_Left;
        }

        return m_PSystem_Right;
    }

    public override void OnUpdate()
    {
        base.OnUpdate();

        if(mstate_function != null)
        {
            mstate_function();
        }
    }

    void EnterFree()
    {
        this.ChangToState(_ontouch, OnEmpty, OnEmpty, OnDoing);
        // Setting the destination to the current spot makes the first Free call pick a new target
        // immediately.
        m_destination = transform.position;
        mstate_function = Free;
    }

    void Free()
    {
        // The sea horse moves at 0.2 units per second.
        transform.position = Vector3.MoveTowards(transform.position, m_destination, Time.deltaTime * 0.2f);
        if(Vector3.Distance(transform.position, m_destination) < 0.1f)
        {
            // Integer Random.Range yields -5 to 4, so each axis moves by a whole-number step. The
            // result is then clamped to y 0 to 1.2 and x -5 to 5.
            m_destination = transform.position + Vector3.right * (float)Random.Range(-5, 5) + Vector3.up * (float)Random.Range(-5, 5);
            m_destination.y = Mathf.Clamp(m_destination.y, 0, 1.2f);
            m_destination.x = Mathf.Clamp(m_destination.x, -5f, 5f);
            float sign = 1f;
            // Heading right gives a negative x scale and heading left a positive one, matching the
            // emitter choice in getParticleSystem.
            if(m_destination.x > transform.position.x)
            {
                sign = -1f;
            }
            Vector3 t = transform.localScale;
            t.x = sign * Mathf.Abs(t.x);
            transform.localScale = t;
        }
    }
}
