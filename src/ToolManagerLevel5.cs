/*
 * Level 5 tool manager reachable through a static instance set in Awake; getInstance returns null
 * until that Awake has run.
 */
using UnityEngine;

/// <summary>
/// Level 5 专用ToolManager工具类
/// </summary>
public class ToolManagerLevel5 : ToolManagerEveryLevelBase 
{
	private static ToolManagerLevel5 _single = null;
	protected override void Awake ()
	{
		base.Awake ();
		_single = this;
		
		// Seeds Unity's Random from the tick count, so random picks in level 5 differ between
		// runs.
		Random.seed = System.Environment.TickCount;
	}
	 
	public static ToolManagerLevel5 getInstance()
	{
		return _single;
	}
}
