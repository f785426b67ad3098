/*
 * Adds a base-layer animator state check shared by level 2 tools.
 */
using UnityEngine;

public class L2ToolBase : SCTouchBaseDelegate
{
    protected static bool IsAnimation(Animator anim, string name)
    {
        return anim.GetCurrentAnimatorStateInfo(0).IsName("Base Layer." + name);
    }
}
