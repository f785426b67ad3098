/*
 * Sample subclass that enters state A in Start, whose Execute casts the target back to
 * TestSCTouch2D each update.
 */
using UnityEngine;

public class TestSCTouch2D :SCTouch2D
{

    private class A : UpdateState
    {
        public override void Execute(SCTouch2D target)
        {
            TestSCTouch2D obj = (TestSCTouch2D)target;
            obj.GetInstanceID();
            base.Execute(target);
        }
    }
    TestSCTouch2D.A mAState = new TestSCTouch2D.A();


	private void Start () {
        ChangToState(mAState);
    }
    
}
