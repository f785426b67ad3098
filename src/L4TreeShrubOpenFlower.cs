/*
 * Shrub variant: a touch plays "dong1", and 0.8 s later mx_Model copies with random sprites spawn
 * under each "guanmu" child of "guanmu_010". They then follow the shared fade-out path, ending on
 * "dong2", which is also the idle clip.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class L4TreeShrubOpenFlower : L4TreeOpenFlower
{
	/// <summary>
	/// Hides the base SearchFlowerNode with new rather than overriding it; here the sound is played
	/// inside the coroutine.
	/// </summary>
	protected new void SearchFlowerNode()
	{
		StartCoroutine(_SearchFlowerNode());
	}
	IEnumerator _SearchFlowerNode()
	{
		BOSound.four_zhiwu_kaihua();
		List<GameObject> mlist = new List<GameObject>();

		Transform T = transform.FindChild("guanmu_010");
		for (int i = 0; i < T.childCount; i++)
		{
			Transform _t = T.GetChild(i);
			if (_t.name.Contains("guanmu"))
			{
				GameObject g = Instantiate(mx_Model) as GameObject;
				// The z offset is only 0.001, much smaller than the base class's one unit.
				g.transform.position = _t.position - Vector3.forward *.001f;
				// The int Random.Range excludes its upper bound, so any index from 0 to Length-1
				// can be picked.
				g.GetComponent<SpriteRenderer>().sprite = mx_Sprite[Random.Range(0, mx_Sprite.Length)];
				mlist.Add(g);
				g.transform.parent = _t;
				yield return new WaitForSeconds(.05f);
			}
		}
		for (int i = 0; i < mlist.Count; i++)
		{
			mlist[i].transform.parent = T;
		}
		// mListFruit is private to the base, so the list is passed in here for WaitInvokeDisappear
		// to read.
		setListFruit(mlist);
		Invoke("WaitInvokeDisappear", 3f);
		
	}

	public override void OpenFlower()
	{
		base.OpenFlower();
		getAnimator().Play("dong1");
		Invoke("SearchFlowerNode", 0.8f);
	}
	public override bool IsSelfState()
	{
		return BoTouchBase.IsAnimation(getAnimator(), "dong2");
	}
	override protected void EndClick()
	{
		getAnimator().Play("dong2");
	}


}
