/*
 * Scrolls two background layers endlessly once MSGToChangeToMovestage arrives. Each MoveClass
 * keeps the original transforms under one root and copies under a second root one span to the
 * right. Both roots move left each frame, and when the leading root passes -mDistance it jumps
 * behind the other, so the pair loops. Update drives every loop in mMoveList.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

public class L4LayerMove :Singleton<L4LayerMove> {
	
	public Transform[] mFuture;
	
	public Transform[] mCloud;
	
	List<MoveClass> mMoveList = new List<MoveClass>();
	
	void Start()
	{
		
	}
	
	void Update()
	{
		for(int i=0;i<mMoveList.Count;i++)
		{
			mMoveList[i].OnUpdate();
		}
	}
	
	class MoveClass
	{
		float mDistance = 10.0f;
		float mHalf = 7.12f;
		float mSpeed = 1.0f;
		GameObject[] mMoveRoot;
		bool mIsMoveStage;
		
		
		public MoveClass(Transform[] mFuture,float l, float d,float v,string name="moveRoot")
		{
			mMoveRoot = new GameObject[2];
			mMoveRoot[0] = new GameObject(name+1);
			mMoveRoot[1] = new GameObject(name+2);
			mIsMoveStage = true;
			mHalf = l;
			mDistance = d;
			mSpeed = v;
			for(int i=0;i<mFuture.Length;i++)
			{
				Transform t =  mFuture[i];
				t.parent = mMoveRoot[0].transform;
				// Each copy is made after its original is already under root 0, and every copy
				// that has a BoTouchBase gets OnWhenCompleteScene called.
				GameObject tt = Instantiate(t.gameObject) as GameObject;
				BoTouchBase tb= tt.GetComponent<BoTouchBase>();
				if(tb){
				tb.OnWhenCompleteScene();
				}
				tt.transform.parent = mMoveRoot[1].transform;


			}
			mMoveRoot[1].transform.position+= getOneScreenLenght();

		}
		
		public void OnUpdate()
		{
			UpdateMoveStage();
		}

		
		void UpdateMoveStage()
		{
			if(!mIsMoveStage)
				return;

			Vector3 r = Vector3.right * Time.deltaTime *mSpeed;
			for(int i=0;i<mMoveRoot.Length;i++)
			{
				mMoveRoot[i].transform.position -= r;
			}
			// For the foreground (span 21.36, limit 20): when root 0 passes -20 the other root
			// sits at 1.36. The swapped root moves by 42.72 to 22.72, exactly one span behind,
			// which keeps the spacing.
			if(mMoveRoot[0].transform.position.x<-mDistance)
			{
				GameObject t = mMoveRoot[0];
				mMoveRoot[0] = mMoveRoot[1];
				mMoveRoot[1] = t;
				t.transform.position+=getOneScreenLenght()*2;
			}
		}
		
		Vector3 getOneScreenLenght()
		{
			return Vector3.right*mHalf;
		}
	}
	
	
	public void MSGToChangeToMovestage()
	{
		StartCoroutine(WaitToiTweenDisappear());
	}
	
	IEnumerator WaitToiTweenDisappear()
	{
		yield return new WaitForSeconds(0.2f);
		// The foreground loops at speed 1 and the cloud layer at 0.1. The random objects start 0.1
		// seconds after both loops exist.
		mMoveList.Add(new MoveClass(mFuture,21.36f,20.0f,1.0f));
		mMoveList.Add(new MoveClass(mCloud,14.24f,14.24f,0.1f,"mClond"));
		yield return new WaitForSeconds(0.1f);
		L4RandomObject [] m_randObjects = FindObjectsOfType(typeof(L4RandomObject)) as L4RandomObject[];
		foreach (L4RandomObject tb in m_randObjects) {
			tb.OnStartScript();
		}
	}
}
