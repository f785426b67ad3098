/*
 * Wraps a shake animation: get clones a prefab, and setRing saves the node's parent, position and
 * rotation and parents it under the child named part. The AnimComplete event restores the first
 * child of part, runs the callback once and destroys the clone.
 */
using UnityEngine;

public class L3ShakeSystem: MonoBehaviour
{
	public static L3ShakeSystem get(GameObject b)
	{
		GameObject p = Instantiate (b) as GameObject;
        L3ShakeSystem l = p.GetComponent<L3ShakeSystem>();
		return l;
	}

	DelegateVFromV m_complete;
    public void setRing(Transform node,DelegateVFromV complete)
    {
        m_saveParent = node.parent;
        m_savePosition = node.position;
        m_saveRotation = node.rotation;
		m_part =  transform.FindChild("part");
        node.transform.parent = m_part;
        m_complete = complete;
    }

    Transform  m_part;
    Transform  m_saveParent;
    Quaternion m_saveRotation;
    Vector3    m_savePosition;

    void AnimComplete()
    {
        Transform p = m_part.GetChild(0);
        p.parent = m_saveParent;
        p.position = m_savePosition;
        p.rotation = m_saveRotation;

        if (m_complete != null)
        {
            m_complete();
            m_complete = null;
        }
        Destroy(gameObject);
        BOSound.three_wupin_bianhua();
    }
}
