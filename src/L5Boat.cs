/*
 * Turns the boat into one of several alternative objects on each accepted touch, keeping the
 * unused ones in a pool. AddOneQuantFrom parents an arriving object to the current body and fills
 * the pool from mVisionObject. A touch then hides the current body, picks a random pooled object,
 * swaps the two between pool and current, and shows the new one. While IsnotPayment holds, a lock
 * object is shown for the length of each touch.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 船上有4种可爱的杂物由孩子们操纵,有时也会在杂物的作用下变换外面的样子
/// 出现的东西:: 1.一个度假者 2.一只球 3.一个沙滩帐篷 4.一把伞
/// 1.p1 度假者仰头翘脚抱着头雪白的肚皮
/// 2.p2 抛出一个块球随着脸踏在红色的球上
/// 3.3p 半个压扁的帐篷喀嗒一块打开了肚皮托起了一直放松的身体
/// 4.p4 小船弹出一把雨伞
/// </summary>
public class L5Boat : L5TouchBase
{
	[SerializeField]
	private GameObject[] mVisionObject; //展示的值随机
	[SerializeField]
	private GameObject mBoatBody; //船体

	private GameObject mIapLock;//内购锁
	private List<GameObject> showGameObject = new List<GameObject>();//一个可显示的list

	public override void OnWhenCompleteScene ()
	{
		ChangToState(_OnTouchChangeToBody, OnEmpty, OnEmpty, OnDoing);
	}

	private bool _OnTouchChangeToBody (Vector3 T)
	{
		if(CanTouchTime())
		{
			ToolManagerLevel5.getInstance().InitShowOneEffect(transform.position);

			mBoatBody.SetActive (false);//隐藏船体

			// Needs a non-empty pool, which AddOneQuantFrom fills.
			GameObject willDoing = _showOneOfVision (showGameObject); // 展示将要显示的内容

			// Swap example: with pool {A, B} and body Boat, picking B leaves pool {A, Boat} and
			// body B. The shown object leaves the pool and the old one goes back in.
			showGameObject.Remove (willDoing);
			showGameObject.Add (mBoatBody);// 当前效果存储起来
			
			mBoatBody = willDoing; //改变索引的当前指向为将要指向

			mBoatBody.SetActive (true);

			BOSound.five_chuan_bianhua();
		}
		return false;
	}

	GameObject _showOneOfVision (List<GameObject> mVisionObject)
	{
		// The parameter hides the field of the same name. Int Random.Range excludes the upper
		// bound, so num runs from 0 to Count-1.
		int num = Random.Range(0,mVisionObject.Count);

		return mVisionObject[num];
	}

	public void AddOneQuantFrom(GameObject g)
	{
		g.transform.parent = mBoatBody.transform;

		// Each vision object goes into the pool once, however many items arrive.
		for(int i = 0;i<mVisionObject.Length;i++)
		{
			if(!showGameObject.Contains(mVisionObject[i]))
				showGameObject.Add(mVisionObject[i]);
		}
	}

	public override bool OnTouchDown (Vector3 T)
	{
		if(IsnotPayment())
		{
			if(mIapLock == null)
			{
				// Fetched once and reused on later touches; hidden again in OnTouchBaseUp.
				mIapLock = SCUtil.get("Lock");
				mIapLock.transform.parent = transform;
				mIapLock.transform.localPosition = new Vector3(0f,0f,-5f);
				
				Resources.UnloadUnusedAssets();
			}
			mIapLock.SetActive(true);
		}

		return base.OnTouchDown (T);
	}

	protected override void OnTouchBaseUp (Vector3 T)
	{
		if(IsnotPayment() && mIapLock != null)
		{
			mIapLock.SetActive(false);
		}

		base.OnTouchBaseUp (T);
	}

}
