/*
 * Drives a logo-boy ornament. Once dropped correctly, it moves to its shadow, plays the start
 * effect, moves boxSlideLine to a fixed spot, marks itself complete and sends the next tool. After
 * that its face sprite changes through animation events and PlaySmileLook, each change playing one
 * of three sounds chosen by index modulo 3. The most recently woken instance is returned by
 * getInstance.
 */
using UnityEngine;
using System.Collections;

public class Ornament : BoTouchBase {

	public GameObject boxSlideLine;

	public Sprite[] mboyLooks;

	private SpriteRenderer mBoySprite;

	private bool miscomplete=false;

	int m_point = 0;

	private static Ornament _single=null;

	protected override void Awake()
	{
		base.Awake();
		_single = this;
		mBoySprite = GetComponentInChildren<SpriteRenderer>();
	}

	public void PlaySmileLook()
	{

		// Faces change here only after BeginToBaiFang has finished.
		if(!miscomplete){
			return;
		}
		int r = Random.Range(0,mboyLooks.Length);
		PlaySheetNumber(r);
	}

	protected override bool JudgeIsnotCorrectPosition(Vector3 T)
	{
		bool b =  base.JudgeIsnotCorrectPosition(T);
		if(b){
			InitTouchEvent();
			StartCoroutine(BeginToBaiFang());
		}
		return b;

	}

	public override void OnWhenCompleteScene()
	{
		PlaySheetNumber(0);
	}

	void AnimEventPlayLook()
	{
		int r = 1;
		// Picks sprite 1 or 2 with even odds, so mboyLooks needs at least three entries.
		if(Random.value>0.5f)
		{
			r=2;
		}
		PlaySheetNumber(r);
	}

	void AnimEventLookOver()
	{
		PlaySheetNumber(0);
	}



	public static Ornament getInstance()
	{
		return _single;
	}

	private void setIsCompleteHere()
	{
		miscomplete=true;
	}

	IEnumerator BeginToBaiFang()
	{
		MoveToCompleteShadow();
		yield return new WaitForSeconds(0.42f);
		HideTheShadowObject(false);
		BoBeginning.Create(gameObject);
		yield return new WaitForSeconds(1f);
		GoToSealedBox();
		setIsCompleteHere();
		SendNextTool();
	}

	void GoToSealedBox()
	{
		// -5.4 + 2.85 = -2.55, and z is set 0.01 beyond this object's z.
		Vector3 r = new Vector3(0,-5.4f+2.85f,0);
		r.z = this.transform.position.z+0.01f;
		boxSlideLine.transform.position = r;

	}

	void PlaySheetNumber(int n)
	{
		mBoySprite.sprite = mboyLooks[n];
		 switch(n%3){
		case 0:
			BOSound.three_LOGO_biaoqing1();
			break;
		case 1:
			BOSound.three_LOGO_biaoqing2();
			break;
		case 2:
			BOSound.three_LOGO_biaoqing3();
			break;
		}
	}

	bool _BigTouchBase(Vector3 T)
	{
		if(!CanTouchTime())
			return false;
		ToolManagerLevel3.Manager().setHandleAnimtion(this.transform,1.5f);
		return false;
	}

	void MSGAnimEvent()
	{
		// Steps through every look and wraps around; with four looks the order is 0, 1, 2, 3, 0,
		// and look 3 plays the same sound as look 0.
		m_point = (m_point+1)%mboyLooks.Length;
		PlaySheetNumber(m_point);
		ToolManagerLevel3.Manager().InitShowOneEffect(Vector3.zero,-5);
	}

}
