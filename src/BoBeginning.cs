/*
 * Lends a GameObject to a helper fetched by SCUtil.get, parenting it under the helper at the same
 * position; AnimScaleComplete later returns it to its old parent, runs the optional callback and
 * destroys the helper.
 */
using UnityEngine;
public class BoBeginning : MonoBehaviour {
    public delegate void DoSomething();
    Transform _tempParentNode;
    GameObject _tempChild;
    DoSomething _tempDelegate;
    public static void Create(GameObject g, DoSomething _doing = null)
    {
        BoBeginning _levelFlag = SCUtil.get<BoBeginning>("BoBeginning");
        _levelFlag._tempParentNode = g.transform.parent;
        // The helper moves to g first, so g ends up at the helper's origin.
        _levelFlag.transform.position = g.transform.position;
        g.transform.parent = _levelFlag.transform;
        _levelFlag._tempChild = g;
        _levelFlag._tempDelegate = _doing;
    }
    void AnimScaleComplete() {
        // Skipped when the child has been destroyed in the meantime.
        if (null != _tempChild)
        {
            _tempChild.transform.parent = _tempParentNode;
        }
        if (_tempDelegate != null)
        {
            _tempDelegate();
        }
        if (Debug.isDebugBuild)
        {
            Debug.Log(name + "  " + (null != _tempChild ? _tempChild.name : "null"));
        }
        Destroy(gameObject);
    }
}
