/*
 * Swims between random points at random speeds and turns to face its heading. A tap plays a sound
 * and moves the target two units forward at speed 10. That speed lasts until the fish arrives and
 * the next wander step picks a new one.
 */
using UnityEngine;

public class L6SmallFish : SCTouchBaseDelegate {


    Vector3 m_destion;
    // Use this for initialization
    void Start()
    {
        ChangToState(_onctouch, OnEmpty, OnEmpty, OnDoing);
        m_destion = transform.position;
    }

    public override void OnUpdate()
    {
        base.OnUpdate();

        Free();
    }

    bool _onctouch(Vector3 T)
    {
        BOSound.six_xiaoyu_yidong();
        Vector3 p = transform.position;
        // A negative x scale means facing right; for example, scale -1 moves the target 2 units in
        // +x.
        p.x += 2 * (transform.localScale.x > 0 ? -1 : 1);
        m_destion = p;
        m_speed = 10f;
        return false;
    }

    float m_speed = 1f;
    void Free()
    {
        Vector3 p = transform.position;
        if(Vector3.Distance(p, m_destion) < 0.1f)
        {
            // Integer Random.Range gives -8 to 7 and -5 to 4. The target is then clamped to x -6
            // to 6 and y -1 to 1.8.
            m_destion.x += Random.Range(-8, 8);
            m_destion.y += Random.Range(-5, 5);
            m_destion.x = Mathf.Clamp(m_destion.x, -6f, 6f);
            m_destion.y = Mathf.Clamp(m_destion.y, -1f, 1.8f);

            if(m_destion.x > p.x)
            {
                Vector3 x = transform.localScale;
                x.x = -Mathf.Abs(x.x);
                transform.localScale = x;
            }
            else
            {
                Vector3 x = transform.localScale;
                x.x = Mathf.Abs(x.x);
                transform.localScale = x;
            }

            // The new wander speed is drawn once per target, between 0.2 and 1 units per second.
            m_speed = Random.Range(0.2f, 1f);
        }

        transform.position = Vector3.MoveTowards(transform.position, m_destion, Time.deltaTime * m_speed);
    }
}
