/*
 * Once OnMove is called, drifts the boat back and forth across the scene; until then it stays put
 * with its animation frozen at speed 0.
 */
using UnityEngine;

public class L7Boat : Singleton<L7Boat>
{
    Animator mAnimator;
	// Use this for initialization
	void Start ()
    {
        mAnimator = GetComponentInChildren<Animator>();
        mAnimator.speed = 0;

        m_Destination = transform.position;
	}
	
	// Update is called once per frame
	void Update ()
    {
        _Move();
	}

    Vector3 m_Destination;

    bool m_ismove = false;

    void _Move()
    {
        if (m_ismove)
        {
            Vector3 t = transform.position;
            // Turns at the ±6.8 edges by aiming at the far side, -7 or 7; only x is retargeted,
            // and movement is 0.1 units per second.
            if (t.x >= 6.8f) m_Destination.x = -7f;
            if (t.x <= -6.8f) m_Destination.x = 7f;

            transform.position = Vector3.MoveTowards(transform.position, m_Destination, Time.deltaTime*0.1f);
        }
    }

    public void OnMove()
    {
        m_ismove = true;
        mAnimator.speed = 1;
    }
}
