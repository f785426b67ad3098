/*
 * Each accepted tap moves the treasure box one step through a cycle: Idle, then open, then open2,
 * then Idle again, with a sound at each step. The shark collider is enabled only while the box is
 * away from Idle.
 */
using UnityEngine;

public class L6TreasureBox : L6TouchBase {

    public Collider2D m_shayuCircle;

    void Start()
    {
        // Shrinks the box to 70 percent of its authored size.
        transform.localScale *= 0.7f;
        m_shayuCircle.enabled = false;
    }

    public override void OnWhenCompleteScene()
    {
        this.ChangToState(_ontouch, OnEmpty, OnEmpty, OnDoing);

        // The shark's Start must already have run, or Manager() returns null here. After that,
        // taps on the shark drive this same handler.
        L6Shark.Manager().setDelegate(_ontouch);
    }

    bool _ontouch(Vector3 T)
    {
        if(CanTouchTime())
        {

            if(getAnimator().IsAnimation("L6_Box@Idle"))
            {
                getAnimator().Play("L6_Box@open");
                m_shayuCircle.enabled = true;
                BOSound.six_baoxiang_dakai();
            }
            else if (getAnimator().IsAnimation("L6_Box@open"))
            {
                getAnimator().Play("L6_Box@open2");
                BOSound.six_baoxiang_shayushiwei();
            }
            else if (getAnimator().IsAnimation("L6_Box@open2"))
            {
                getAnimator().Play("L6_Box@Idle");
                m_shayuCircle.enabled = false;
                BOSound.six_baoxiang_guanbi();
            }
        }

        return false;
    }
}
