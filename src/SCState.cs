/// <summary>
/// A state of an SCTouch2D: entered, executed every update, exited; nothing by default.
/// </summary>
public class SCState<T> {

	public SCState() {
	}

	public virtual void Enter(T target) {
	}

	public virtual void Execute(T target) {
	}

	public virtual void Exit(T target) {
	}
}
