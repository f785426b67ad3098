/*
 * Runs the weather loop. Listed clouds drift left, and clouds leaving the left edge are replaced
 * at the right. A tapped cloud becomes a rain cloud that gathers the others: OnClickEventRaining
 * calls EnterGetReady, and Update runs GetReadying each frame until the iTween move calls
 * OnGetReadyComplete. That method starts rain, parents the other clouds to the rain cloud and
 * restarts drifting. m_isMove gates both drifting and taps, and it stays false until setIsMove is
 * called.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

public class L4CloundManager : Singleton<L4CloundManager> {

	public GameObject[] mx_Clouds;

	bool m_isMove;

	List<GameObject> m_MoveClounds = new List<GameObject>();

	void Start()
	{

	}

	void Update()
	{
		UpdateMoveCloud();
		if(m_delegate_rain!=null){
			m_delegate_rain();
		}
	}

	public void setAddMoveClound(GameObject g)
	{
		m_MoveClounds.Add(g);
	}

	public void setIsMove()
	{
		m_isMove = true;
	}

	public void OnClickEventRaining(GameObject clickObject)
	{
		// Taps are ignored while drifting is off, which covers the whole gathering phase.
		if(!m_isMove)
			return;

		if(Singleton<L4Rainning>.Single.IsRainning()){
			// While it rains, only a tap on the rain cloud or one of its children ends the rain;
			// other taps do nothing.
			if(m_des_object!=null && clickObject.transform.root==m_des_object.transform)
			{
				if(Debug.isDebugBuild){
				Debug.Log("正在下雨... ");
				}
				m_des_object.BroadcastMessage("MSGRainComplete",SendMessageOptions.DontRequireReceiver);
				Singleton<L4Rainning>.Single.StopRainning();
				L4Rainbow.getInstance().BecomeShowState();
			}
			return;
		}
		m_isMove = false;
		EnterGetReady(clickObject);
		BOSound.four_yun_bianda();
	}

	void UpdateMoveCloud()
	{
		if(!m_isMove)
			return;

		// Removals are collected first because the list cannot change while foreach walks it.
		List<GameObject> removeList = new List<GameObject>();
		foreach(GameObject g in m_MoveClounds)
		{
			g.transform.position -= Vector3.right*Time.deltaTime*0.2f;
			if(g.transform.position.x<-getHalfScreen()-1)
			{
				removeList.Add(g);
			}
		}
		foreach (GameObject g in removeList) {
			m_MoveClounds.Remove(g);
			// A cloud with children is the rain cloud carrying the gathered clouds, so rain stops
			// when it leaves. Any other leaving cloud is replaced at x = half width + 1.
			if(g.transform.childCount>0){
				if(Singleton<L4Rainning>.Single.IsRainning()){
					L4Rainbow.getInstance().BecomeShowState();
					Singleton<L4Rainning>.Single.StopRainning();
				}
			}else{
			addOneCloud();
			}
			Destroy(g);
		}
	}

	/// <summary>
	/// A negative value means the half width has not been read yet; getHalfScreen fills it once
	/// from the camera.
	/// </summary>
	float m_HalfScreen = -1.0f;

	void addOneCloud(float d)
	{
		GameObject T = Instantiate(mx_Clouds[Random.Range(0,mx_Clouds.Length)]) as GameObject;
		Vector3 r = T.transform.position;
		r.z = 190.0f;
		r.x = d;
		T.transform.position = r;
		m_MoveClounds.Add(T);
	}

	void addOneCloud()
	{
		addOneCloud(getHalfScreen()+1);
	}


	DelegateVFromV m_delegate_rain;

	GameObject m_des_object;

	float m_LightningTime;

	void EnterGetReady(GameObject g)
	{
		m_delegate_rain = GetReadying;

		Vector3 r = g.transform.position;
		// The cloud keeps its y and z but gets a random x in [-2, 2] as the gathering point.
		r.x = Random.Range(-2f,2f);

		Hashtable iPs = iTween.Hash("time",3,"position",r,"oncomplete","OnGetReadyComplete","oncompletetarget",gameObject);
		iTween.MoveTo(g,iPs);

		m_des_object = g;

		m_LightningTime = Time.time;

		L4Rainbow.getInstance().BecomeSlowlyDisappear(1.0f,0.0f,1.5f);

	}

	void GetReadying()
	{
		Vector3 r = m_des_object.transform.position;
		float t = Time.deltaTime*2;
		// The grey level falls from 1 at the tap to 0.5 when the 3-second move ends; for example,
		// 1.5 seconds in gives 1 - 0.25 = 0.75.
		float c = 1.0f-((Time.time - m_LightningTime)/3*0.5f);
		foreach (GameObject g in m_MoveClounds) {
			if(g!=m_des_object)
			{
				g.transform.position = Vector3.Lerp(g.transform.position,r,t);
			}
			g.SendMessage("MSGSetColor",c);
		}
	}

	void OnGetReadyComplete()
	{
		m_delegate_rain = null;
		if(Debug.isDebugBuild){
		Debug.Log("ready complete ...");
		}
		Singleton<L4Rainning>.Single.PlayRainning(m_des_object.transform);
		foreach(GameObject g  in m_MoveClounds)
		{
			if(g!=m_des_object)
			{
				// Once parented, these clouds move and are destroyed with the rain cloud, and they
				// receive its MSGRainComplete broadcast.
				g.transform.parent = m_des_object.transform;
			}
		}
		m_MoveClounds.Clear();
		float halfScreen = getHalfScreen();
		// d places the first new cloud so that it reaches the spawn point h + 1 just as the rain
		// cloud reaches the exit -h - 1. For example, with h = 5 and the rain cloud at x = 0: |0 +
		// 6| = 6, plus 6 gives 12, so clouds start at 12, 16.5 and 21.
		float d =Mathf.Abs( m_des_object.transform.position.x - (- halfScreen-1));
		d+=halfScreen+1;
		addOneCloud(d);
		addOneCloud(d+4.5f);
		addOneCloud(d+9.0f);

		setAddMoveClound(m_des_object);
		
		m_isMove = true;
	}

	float getHalfScreen()
	{
		if(m_HalfScreen<0.0f)
		{
			m_HalfScreen = Singleton<CameraScript>.Single.getHalfWidth();
		}
		return m_HalfScreen;
	}

}
