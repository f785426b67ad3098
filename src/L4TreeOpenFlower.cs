/*
 * Holds the flower and fruit routine shared by the tree variants, plus Gradually, a fixed-step
 * alpha fader. Subclasses call OpenFlower for its sound and then invoke SearchFlowerNode, which
 * spawns mx_Model under matching children of "shu_01". After 3 s WaitInvokeDisappear plays their
 * exit clip and schedules their destruction. 0.4 s later the animator is re-enabled and EndClick
 * lets the subclass return to its idle clip. Faders added through setSpriteToShow are stepped in
 * FixedUpdate and dropped once done.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public class Gradually
{
	SpriteRenderer _sp;
	float _from;
	float _to;
	float _time;
	float _count;
	float _delay;
	float _delayCount;
	bool _iskill;

	/// <summary>
	/// Sets alpha to from at once; after delay seconds it moves linearly to to over time seconds.
	/// </summary>
	public Gradually(SpriteRenderer sp,float from, float to, float time, float delay = 0)
	{
		_from = from; 
		_to = to;
		_time = time;
		_delay = delay;
		_sp = sp;
		setSpriteColor(from);
		_count = 0;
		_delayCount = 0;
	
	}

	void setSpriteColor(float alpha)
	{
		Color c = _sp.color;
		c.a = alpha;
		_sp.color = c;
	}

	public void OnUpdate()
	{
		if (isKill() || isDelay())
		{
			return;
		}
		// Steps by fixedDeltaTime because FixedUpdate drives it. Clamping at _time makes the last
		// step land exactly on _to and marks the fader finished.
		_count += Time.fixedDeltaTime;
		if (_count > _time)
		{
			_count = _time;
			setKill();
		}
		setSpriteColor(_from + (_to - _from) * _count / _time);
	}
	public bool isKill()
	{
		return _iskill;
	}
	public void Killing()
	{
		
	}
	bool isDelay()
	{
		// Each call during the delay spends one step without touching alpha; a 0.1 s delay at 0.02
		// s steps idles about five steps.
		if (_delayCount < _delay)
		{
			_delayCount += Time.fixedDeltaTime;
			return true;
		}
		return false;
	}
	void setKill()
	{
		_iskill = true;
	}
}


public class L4TreeOpenFlower : MonoBehaviour {
	public enum E_FruitType
	{
		/// <summary>
		/// mx_Fruit cast to int indexes mx_Sprite, so Pear uses entry 0 and Shrub entry 3, and the
		/// array must reach the chosen value.
		/// </summary>
		Pear, Orange, Apple, Shrub
	}
	public GameObject mx_Model;
	public Sprite[] mx_Sprite;
	public E_FruitType mx_Fruit;
	Animator _mAnimator = null;
	List<Gradually> mGradually = new List<Gradually>();

	protected Animator getAnimator()
	{
		if (_mAnimator == null)
			_mAnimator = GetComponent<Animator>();
		return _mAnimator;
	}

	public virtual bool IsSelfState()
	{
		// The base idle test just checks whether the animator is enabled.
		return getAnimator().enabled;
	}

	public virtual void OpenFlower()
	{
		BOSound.four_zhiwu_pengzhang();
	}
	protected void setSpriteToShow(Gradually _g)
	{
		mGradually.Add(_g);
	}

	List<Gradually> _kill = new List<Gradually>();
	void FixedUpdate()
	{
		// Finished faders are gathered first and removed after the loop, so the list is never
		// changed while it is iterated.
		_kill.Clear();
		for (int i = 0; i < mGradually.Count; i++)
		{
			Gradually _g = mGradually[i];
			if (_g != null)
			{
				_g.OnUpdate();
				if (_g.isKill())
				{
					_kill.Add(_g);
				}
			}
		}
		for (int i = 0; i < _kill.Count; i++)
		{
			_kill[i].Killing();
			mGradually.Remove(_kill[i]);
		}

	}
	List<GameObject> mListFruit;
	protected void setListFruit(List<GameObject> _list)
	{
		mListFruit = _list;
	}
	#region Update()

	protected void SearchFlowerNode()
	{
		BOSound.four_zhiwu_kaihua();
		StartCoroutine(_SearchFlowerNode());
	}
	IEnumerator _SearchFlowerNode()
	{
		List<GameObject> mlist = new List<GameObject>();
		
		// Requires a child named "shu_01".
		Transform T = transform.FindChild("shu_01");
		for (int i = 0; i < T.childCount; i++)
		{
			Transform _t = T.GetChild(i);
			if (_t.name.Contains("guanmu"))
			{
				GameObject g = Instantiate(mx_Model) as GameObject;
				// Offset one unit along -z from the node.
				g.transform.position = _t.position - Vector3.forward;
				mlist.Add(g);
				g.transform.parent = _t;
				// A 0.05 s gap per spawn makes them appear one by one; 10 nodes take about 0.5 s.
				yield return new WaitForSeconds(.05f);
			}
			else if (_t.name.Contains("shuiguo")){
				GameObject g = Instantiate(mx_Model) as GameObject;
				g.transform.position = _t.position - Vector3.forward;
				g.GetComponent<SpriteRenderer>().sprite = mx_Sprite[(int)mx_Fruit];
				mlist.Add(g);
				g.transform.parent = _t;
				yield return new WaitForSeconds(.05f);
			}
		}
		for (int i = 0; i < mlist.Count; i++)
		{
			mlist[i].transform.parent = T;
		}
		mListFruit = mlist;
		// The spawned objects stay for 3 s before the exit clip starts.
		Invoke("WaitInvokeDisappear", 3f);
	}
	void WaitInvokeDisappear()
	{
		List<GameObject> mlist = mListFruit;
		foreach(GameObject g in mlist)
		{
			g.GetComponent<Animator>().Play("FlowerFruit1");
			// Each object is removed 3 s after its clip starts.
			Destroy(g, 3f);
		}
		// EndClick runs 0.4 s later, before the objects are gone.
		Invoke("WaitInvokeAutoAnimtion", .4f);
	}
	/// <summary>
	/// Staggered form of WaitInvokeDisappear: starts the clips 0.05 s apart, then waits 0.4 s.
	/// </summary>
	IEnumerator _WaitInvokeDisappear()
	{
		List<GameObject> mlist = mListFruit;
		for (int i = 0; i < mlist.Count; i++)
		{
			GameObject g = mlist[i];
			g.GetComponent<Animator>().Play("FlowerFruit1");
			Destroy(g, 3f);
			yield return new WaitForSeconds(.05f);
		}
		yield return new WaitForSeconds(.4f);
		WaitInvokeAutoAnimtion();
	}
	void WaitInvokeAutoAnimtion()
	{
		// Re-enables the animator if something disabled it, before EndClick plays a clip.
		if (!getAnimator().enabled)
		{
			getAnimator().enabled = true;
		}
		EndClick();
	}
	#endregion
	
	virtual protected void EndClick()
	{

	}
}
