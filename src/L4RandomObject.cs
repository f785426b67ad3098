/*
 * Spawns one prefab picked at random from mx_RandomObject as a child at this object's x and y,
 * keeps the prefab's z, and starts it in its completed-scene state; later calls do nothing while
 * that spawn still exists.
 */
using UnityEngine;

public class L4RandomObject : MonoBehaviour {

	public GameObject[] mx_RandomObject;
	GameObject m_TempObject;
	public void OnStartScript()
	{
		if (mx_RandomObject == null || mx_RandomObject.Length < 1)
		{
			return ;
		}
		if (m_TempObject == null)
		{
			GameObject g = Instantiate(mx_RandomObject[Random.Range(0, mx_RandomObject.Length)]) as GameObject;
			Vector3 pos = transform.position;
			pos.z = g.transform.position.z;
			g.transform.position = pos;
			g.transform.parent = transform;
			// The chosen prefab must carry an L4TouchBase.
			g.GetComponent<L4TouchBase>().OnWhenCompleteScene();
			m_TempObject = g;
		}
		
	}
}
