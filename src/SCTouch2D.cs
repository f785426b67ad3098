/// <summary>
/// Adds a simple state machine to SCTouchBaseDelegate. OnUpdate runs the current SCState's Execute
/// before the base update, and ChangToState calls Exit on the old state and Enter on the new one.
/// NoneState clears the state without calling Exit.
/// </summary>
public class SCTouch2D:SCTouchBaseDelegate
{


    protected class UpdateState : SCState<SCTouch2D>
    {
        public UpdateState()
        {

        }

    }
    SCState<SCTouch2D> m_Current;


	public override void OnUpdate ()
	{
        if (m_Current != null)
        {
            m_Current.Execute(this);
        }
		base.OnUpdate ();
	}
    void setCurrentState(SCState<SCTouch2D> mState)
    {
        m_Current = mState;
    }

    protected void ChangToState(SCState<SCTouch2D> state)
    {
        if (m_Current != null)
        {
            m_Current.Exit(this);
        }
        setCurrentState(state);
        if (m_Current != null)
        {
            m_Current.Enter(this);
        }
    }
    protected void NoneState()
    {
        setCurrentState(null);
    }
    protected void Invoke(System.Action _delegate, float time)
    {
        // Only the method's name is passed on; the delegate's target is dropped.
        Invoke(_delegate.Method.Name, time);
    }
}
