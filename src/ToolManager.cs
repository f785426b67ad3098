/*
 * Tool manager for a level. It reveals ToolList one tool at a time from the lower-right start
 * point at z -20, using StartEffect effects. Start schedules the first tool, and each correct drop
 * calls IGetToRightPos to schedule the next.
 */
using UnityEngine;

public class ToolManager : ToolManagerBase {
	public GameObject[] ToolList;
	
	public GameObject[] StartEffect;
	Vector3 pos = Vector3.zero;
	public static ToolManager manager() {
		return ToolManagerBase.Single as ToolManager;
	}
	
	
	protected override void Start() {
		pos = getInitPosition();
		pos.z = -20;
		setStartPosition(pos);
		setSomeAppearTools(ToolList);
		setSomeAppearEffect(StartEffect);
		IGetToRightPos();
	}
	protected override void AppearNextToolLater(GameObject g) {
		// SendMessage without DontRequireReceiver logs an error if no component on g has
		// SetStartPos.
		g.SendMessage("SetStartPos",pos);
	}
	public void IGetToRightPos() {
		MSGToAppeatNextTool();
	}
}
