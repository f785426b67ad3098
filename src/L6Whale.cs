/*
 * After the scene completes, the whale swims between x -12 and 12 at 0.5 units per second and
 * turns at each end. On a tap, when m_randomState is set and the pos transform is within the
 * camera width, it sprays. Otherwise it swims off-screen and back. A tap after a spray always
 * swims off. Each action stops Free, calls InitTouchEvent and ends in EnterFree.
 */
using UnityEngine;
using System.Collections;

public class L6Whale : L6TouchBase
{

    public GameObject m_spray;
    Transform m_waterPosition;
    DelegateVFromV mstate_function;
    Vector3 m_destination;
    bool m_randomState = true;

    protected override void MoveToCompleteShadow(float t = 0.4f)
    {
        OtherMoveToShadowAboutCollider2D(t);
    }

    public override void OnWhenCompleteScene()
    {
        this.getAnimator().enabled = true;
        this.EnterFree();
    }

    bool _onFreeClick(Vector3 T)
    {
        if (m_randomState)
        {
            if (inScece(m_waterPosition.position))
            {
                m_randomState = !m_randomState;
                EnterSparay();
            }
            else
            {
                // The flag stays true here, so the next tap tries the spray again.
                EnterOutScene();
            }
        }
        else
        {
            m_randomState = !m_randomState;
            EnterOutScene();
        }
        return false;
    }

    float mc_width = -1f;
    /// <summary>
    /// For an orthographic camera, half the visible width is orthographicSize times aspect. For
    /// example, size 5 at 16:9 gives about 8.89, and subtracting 0.3 leaves 8.59. The value is
    /// cached on the first call.
    /// </summary>
    float getMCWidth()
    {
        if (mc_width < 0)
        {
            Camera c = Camera.main;
            mc_width = c.orthographicSize * c.aspect;
            mc_width -= 0.3f;
        }
        return mc_width;
    }

    bool inScece(Vector3 p)
    {
        if (p.x > -getMCWidth() && p.x < getMCWidth())
        {
            return true;
        }
        return false;
    }

    void EnterOutScene()
    {
        InitTouchEvent();
        mstate_function = null;
        StartCoroutine(EnterOutScene01());
    }

    /// <summary>
    /// Each of the three legs lasts one second. First the whale moves to x ±15 on the side it
    /// faces. Then it crosses back at y -3, z -5 and double scale. Finally it reappears at its
    /// original y and z and normal scale and swims to x 0.
    /// </summary>
    IEnumerator EnterOutScene01()
    {
        float m = 1;
        float t = 1f;
        if(transform.localScale.x > 0)
        {
            // A positive x scale sends the whale to x -15 and a negative one to +15.
            m = -1;
        }

        Vector3 p = transform.position;
        p.x = 15f * m;
        MoveTo(p, t);
        BOSound.six_jingyu_youdong();
        yield return new WaitForSeconds(t + 2f);
        m = -m;
        t = 1f;

        Vector3 d = p;
        d.y = -3;
        d.z = -5f;
        transform.position = d;
        // This doubling and the halving below cancel out, as do the two ReversalDirection calls,
        // so the whale ends with its starting scale and facing.
        transform.localScale *= 2;
        d.x = 15f * m;

        ReversalDirection();
        MoveTo(d, t);
        yield return new WaitForSeconds(t + 2f);

        p.x = d.x;
        transform.position = p;
        transform.localScale *= 0.5f;
        p.x = 0;

        m = -m;
        t = 1f;
        ReversalDirection();
        MoveTo(p, t);
        yield return new WaitForSeconds(t);
        EnterFree();
    }



    /// <summary>
    /// A linear iTween move. Each caller waits at least t seconds so the move finishes before the
    /// position is set again.
    /// </summary>
    void MoveTo(Vector3 p, float t)
    {
        Hashtable p1 = iTween.Hash(
            "position", p,
            "time", t,
            "easetype", iTween.EaseType.linear
            );
        iTween.MoveTo(this.gameObject, p1);
    }

    void EnterSparay()
    {
        mstate_function = null;
        StartCoroutine(SprayDoing());
        InitTouchEvent();
    }

    IEnumerator SprayDoing()
    {
        BOSound.six_jingyu_pengshui();
        Vector3 p = m_waterPosition.position;
        // Ten instances, one every 0.4 seconds, each destroyed after 1.8 seconds. Then 1.5 seconds
        // more pass before free swimming resumes, about 5.5 seconds in all.
        int n = 10;
        while (n-- > 0)
        {
            GameObject instance = Instantiate(m_spray, p, Quaternion.identity) as GameObject;
            Destroy(instance, 1.8f);
            yield return new WaitForSeconds(0.4f);
        }
        yield return new WaitForSeconds(1.5f);
        EnterFree();
    }

    void Start()
    {
        // The path must match the model hierarchy; a missing transform is logged only in debug
        // builds.
        m_waterPosition = transform.Find("Whale/Whale_1/Whale_4/pos");

        if(Debug.isDebugBuild && m_waterPosition == null)
        {
            Debug.Log(">>> pos water is null");
        }
    }

    public override void OnUpdate()
    {
        base.OnUpdate();

        if (mstate_function != null)
        {
            mstate_function();
        }
    }

    void EnterFree()
    {
        this.ChangToState(_onFreeClick, OnEmpty, OnEmpty, OnDoing);
        m_destination = transform.position;
        // Only x changes. A positive x scale targets -12 and a negative one 12, so y and z stay
        // where they are.
        m_destination.x = 12 * (transform.localScale.x > 0 ? -1 : 1);
        mstate_function = Free;
    }

    void Free()
    {
        transform.position = Vector3.MoveTowards(transform.position, m_destination, Time.deltaTime * 0.5f);
        if (Vector3.Distance(transform.position, m_destination) < 0.2f)
        {
            // Turning first makes the new target the opposite edge. For example, arriving at -12
            // with a positive scale flips it negative, and the target becomes 12.
            ReversalDirection();
            m_destination = transform.position;
            m_destination.x = 12 * (transform.localScale.x > 0 ? -1 : 1);
        }

    }

    void ReversalDirection()
    {
        Vector3 t = transform.localScale;
        t.x = -t.x;
        transform.localScale = t;
    }
}
