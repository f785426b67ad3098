/*
 * Handles the placed cloud tool. On completion it reveals two child clouds 0.3 seconds apart. Once
 * the scene completes, it hands those two clouds plus a fresh copy of m_replace to the cloud
 * manager and destroys itself, so mx_Cloud needs at least two entries.
 */
using UnityEngine;
using System.Collections;

public class L4Clouds : L4TouchBase
{
	public GameObject[] mx_Cloud;

	public GameObject m_replace;

	public override void OnWhenCompleteScene()
	{
		ChangToState(OnEmpty,OnEmpty,OnEmpty,OnDoing);
		Singleton<L4CloundManager>.Single.setAddMoveClound(mx_Cloud[0]);
		Singleton<L4CloundManager>.Single.setAddMoveClound(mx_Cloud[1]);
		GameObject T = Instantiate(m_replace) as GameObject;
		Singleton<L4CloundManager>.Single.setAddMoveClound(T);
		Destroy(this.gameObject);

	}

	protected override void OnCompleteFunction()
	{
		base.OnCompleteFunction();
		StartCoroutine(_ShowTheTwoCloud());
	}

	bool _SelfTouchDown(Vector3 T)
	{
		if(!CanTouchTime())
			return false;

		// If the animator is already in Cloud_3, the rainbow is shown at once; otherwise the
		// trigger fires and the rainbow fades 2.5 seconds later.
		if(getAnimator().GetCurrentAnimatorStateInfo(0)
		   .IsName("Base Layer.Cloud_3"))
		{
			L4Rainbow.getInstance().BecomeShowState();
			getAnimator().SetTrigger("state");
			return false;
		}
		StartCoroutine(_AnimSendToRainbow());
		return false;
	}

	IEnumerator _AnimSendToRainbow()
	{
		getAnimator().SetTrigger("state");
		yield return new WaitForSeconds(2.5f);
		L4Rainbow.getInstance().BecomeSlowlyDisappear(1.0f,0.0f,1.5f);
	}

	IEnumerator _ShowTheTwoCloud()
	{
		showOneFromCloud(0);
		yield return new WaitForSeconds(0.3f);
		showOneFromCloud(1);
	}

	void showOneFromCloud(int i)
	{
		GameObject nX = mx_Cloud[i];
		
		// Unparenting lets the cloud survive when this object is destroyed. Setting z to 190
		// matches the depth the cloud manager uses for its clouds.
		nX.transform.parent = null;
		Vector3 T = nX.transform.position;
		T.z = 190.0f;
		nX.transform.position = T;
		nX.SetActive(true);
		ToolManagerBase.Single.InitShowOneEffect(nX.transform.position,-5);
		BOSound.four_yun_xiaoyunchuxian();
	}
}
