/*
 * Keeps the last awoken instance for getInstance, which returns null before any Awake.
 * AllCannotClick clears bit 1 of SCTouchBaseRoot2D.GGState and AllClickReset sets it. Both pass
 * the result to SetCustomMode.
 */
using UnityEngine;

public class ToolManagerLevel7 : ToolManagerEveryLevelBase
{

    private static ToolManagerLevel7 _single = null;
    protected override void Awake()
    {
        base.Awake();
        _single = this;
    }
    public static ToolManagerLevel7 getInstance()
    {
        return _single;
    }



	protected override void OnCompleteToolShow(){
	}

    public static void AllCannotClick()
    {
        int state = SCTouchBaseRoot2D.GGState;
        state = Clear_N_To_0(state, 1);
        SCTouchBaseRoot2D.SetCustomMode(state);

    }

    public static void AllClickReset()
    {
        int state = SCTouchBaseRoot2D.GGState;
        state = Set_N_To_1(state, 1);
        SCTouchBaseRoot2D.SetCustomMode(state);

    }

    #region 按位处理
    /// <summary>
    /// n counts from 1, so n = 1 gives mask 1. For example, state 7 becomes 6 after clearing and 7
    /// again after setting.
    /// </summary>
    private static int IBS(int n)
    {
        return 1 << (n - 1);
    }
    /// <summary>
    /// 设置第N位为1
    /// </summary>
    private static int Set_N_To_1(int x, int n)
    {
        x |= IBS(n);
        return x;
    }
    /// <summary>
    /// 设置第N位为0
    /// </summary>
    private static int Clear_N_To_0(int x, int n)
    {
        x &= ~IBS(n);
        return x;
    }
    #endregion


}
