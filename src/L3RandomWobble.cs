using UnityEngine;

public class L3RandomWobble : MonoBehaviour
{
    [SerializeField]
    Transform mx_Model;
    /// <summary>
    /// 记录父节点
    /// </summary>
    Transform m_Preparent;
    /// <summary>
    /// 记录这个GameObject
    /// </summary>
    GameObject m_PreGameObject;
    DelegateVFromV m_Doing;
    /// <summary>
    /// Moves g under the wobble model. AnimEventComplete restores the old parent and destroys the
    /// wobble, then calls _doing, so g must still exist then.
    /// </summary>
    public static void Create(GameObject g,DelegateVFromV _doing = null)
    {
        L3RandomWobble l = SCUtil.get<L3RandomWobble>("RandomWobble");
        l.m_Preparent = g.transform.parent;
        l.m_PreGameObject = g;
        l.m_Doing = _doing;
        g.transform.parent = l.mx_Model;
    }

    void AnimEventComplete()
    {
        m_PreGameObject.transform.parent = m_Preparent;
        Destroy(gameObject);
        if (m_Doing != null) m_Doing();
    }
}
