/*
 * Makes a cloud forward taps to the cloud manager, lets the manager grey it by message, and fades
 * it back to white after rain ends.
 */
using UnityEngine;
using System.Collections;

public class L4CloudClick : SCTouchBaseDelegate
{
	SpriteRenderer m_render;

	void Start()
	{
		m_render = this.GetComponent<SpriteRenderer>();
		ChangToState(_ontouchclick,OnEmpty,OnEmpty,OnDoing);
	}

	bool _ontouchclick(Vector3 T)
	{
		if(Debug.isDebugBuild){
			Debug.Log("Click L4 Cloud "+name);
		}
		Singleton<L4CloundManager>.Single.OnClickEventRaining(gameObject);
		return false;
	}

	public void MSGSetColor(float r)
	{
		m_render.color = new Color(r,r,r);
	}

	public void MSGRainComplete()
	{
		InitTouchEvent();
		StartCoroutine(_WaitForColorRecovery());
	}
	
	IEnumerator _WaitForColorRecovery()
	{
		float t = m_render.color.r;
		// Raises the grey level by 0.016 about every 0.016 seconds until it passes 1. Starting
		// from 0.5, that takes 32 steps, roughly half a second.
		while(t<=1.0f)
		{
			t +=0.016f;
			float v = Mathf.Clamp(t,0.0f,1.0f);
			m_render.color = new Color(v,v,v);
			yield return new WaitForSeconds(0.016f);
		}
		yield return 0;

	}
}
