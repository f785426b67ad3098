/*
 * Test object for the touch-state system. Awake installs state A, which logs mType on touch down
 * and points the object at the touch while it moves. Each update also turns the object on z toward
 * the mouse's world position.
 */
using UnityEngine;

public class TestState : SCTouchBaseState
{
    int mType = 10010;

    protected override void Awake ()
    {
        base.Awake ();
        ChangToState (TouchEvent<TestState>.Create<A> (this));
    }

    public override void OnUpdate ()
    {
        base.OnUpdate ();

        Vector3 pos1 = Input.mousePosition;
        Vector3 pos2 = Camera.main.ScreenToWorldPoint (pos1);
        Vector2 pos21 = new Vector2 (pos2.x, pos2.y);
        LookAtPosition (transform, transform.position, pos21);
    }

    private void LookAtPosition (Transform t, Vector2 p1, Vector2 p2)
    {
        // Vector2.Angle is unsigned, 0 to 180, so the sign comes from whether the target is
        // higher: target (0, -1) from (0, 0) gives 90, then -90.
        float a = Vector2.Angle (p2 - p1, Vector2.right);
        t.localEulerAngles = Vector3.forward * a * ((p2.y > p1.y) ? 1 : -1);
    }

    private void LookAtPosition (Transform t, Vector3 p1, Vector2 p2)
    {
        LookAtPosition (t, new Vector2 (p1.x, p1.y), p2);
    }

    private class A : SCTouchBaseState.TouchEvent<TestState>
    {
        public override bool EventDown (Vector3 T)
        {
            Debug.Log (target.mType);
            return true;
        }

        public override bool EventMove (Vector3 T)
        {
            // z is set to 0 so the look target lies in the z = 0 plane.
            T.z = 0f;
            target.transform.LookAt (T);
            return true;
        }

        public override bool EventUp (Vector3 T)
        {
            return false;
        }

        public override void EventOver (Vector3 T)
        {

        }
    }
}
