/*
 * Drives a train that swaps its placeholder head for an animated train once placed, then shows the
 * boy and the girl in turn and marks the scene complete. Control passes from OnCompleteFunction to
 * BoBeginning, then _begintobangfang, then the BeginToBaiFang coroutine. The spawned L4TrainAnim
 * reports whistle events back through L4TrainAnimEvent, and AnimEventWhistle pauses the chimney
 * particles while a fog object plays. OnWhenCompleteScene moves the layers, clouds and rainbow
 * into their moving stage and lets touches replay an animation.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

public class L4Train : L4TouchBase,L4TrainAnimEvent {
	#region 预定义常量
	const string pState1 = "state1";
	const string pState2 = "state2";
	#endregion
	#region FindScript
	public GameObject boyObject;
	public GameObject girlObject;
	public Animator boyAnimator;
	public Animator girlAnimator;
	#endregion
	public L4TrainHead mTrainHead;
	public GameObject mReallyTrain = null;

	/// <summary>
	/// Fixed world positions where the boy and girl appear in BeginToBaiFang.
	/// </summary>
	private Vector3 mboyInitPos = new Vector3(-2.45f, -1.22f, 60);
	private Vector3 mgirlInitPos = new Vector3(-.174f, -1.223f, 60);

	private GameObject[] mTrainWheel;
	bool mIsRun = false;
	#region Awake&Update
	override protected void Awake()
	{
		base.Awake();
	}
	public override void OnUpdate()
	{
		if (mIsRun)
		{
			TrainRunaway();
		}
	}
	#endregion

	override protected void MoveToCompleteShadow(float t = 0.4f)
	{
		OtherMoveToShadowAboutCollider2D(t);
	}

	void _ReplaceReallyTrain()
	{
		mTrainHead.DestroyMyself();
		DestroyChildZore();
		// The circle collider, radius 1.3 offset to (2.2, 0.6), gives touches a target on the
		// replacement train.
		CircleCollider2D _mc2 = gameObject.AddComponent<CircleCollider2D>();
		_mc2.radius = 1.3f;
		_mc2.center = new Vector2(2.2f, .6f) ;

		GameObject g = Instantiate(mReallyTrain) as GameObject;
		g.transform.position = new Vector3(.886f, .269f, 50f);
		g.transform.parent = transform;
		L4TrainAnim l4TA = g.GetComponent<L4TrainAnim>();
		// Gives the new train a back reference so its whistle animation event reaches
		// AnimEventWhistle.
		l4TA.OnInitScript(this);

	}

	public void AnimEventWhistle(GameObject fog)
	{
		StartCoroutine(EnterSmoke(fog));
	}
	IEnumerator EnterSmoke(GameObject fog)
	{
		// Emission stays off while the fog plays; after 3.5 s the fog is destroyed, emission
		// resumes and "moiv1" restarts.
		if (getFX().isPlaying)
			getFX().enableEmission = false;
		fog.transform.position = new Vector3(3.7f, -1.542341f, 0f);
		yield return new WaitForSeconds(3.5f);
		Destroy(fog);
		getFX().enableEmission = true;
		getAnimtor().Play("moiv1");
		getFX();
	}

	void DestroyChildZore()
	{
		Destroy(transform.GetChild(0).gameObject);
	}

	protected override void OnCompleteFunction()
	{
		BoBeginning.Create(gameObject, _begintobangfang);
	}
	void _begintobangfang()
	{
		StartCoroutine(BeginToBaiFang());
	}
	/// <summary>
	/// Timeline: the swap and touch setup and the shadow move happen at once, then after 0.4 s the
	/// shadow is hidden and the next tool sent. After 0.5 s more the boy appears, and after 2 s
	/// more the girl, about 2.9 s in all.
	/// </summary>
	IEnumerator BeginToBaiFang()
	{


		_ReplaceReallyTrain();
		InitTouchEvent();
		MoveToCompleteShadow();
		yield return new WaitForSeconds(0.4f);
		HideTheShadowObject(false);
		SendNextTool();
		yield return new WaitForSeconds(0.5f);

		boyObject.transform.position = mboyInitPos;
		boyObject.GetComponent<L4Boy>().BecomeActiveSelf();
		ToolManagerBase.Single.InitShowOneEffect(mboyInitPos, -5);
		yield return new WaitForSeconds(2f);

		girlObject.transform.position  = mgirlInitPos;
		girlObject.GetComponent<L4Girl>().BecomeActiveSelf();
		ToolManagerBase.Single.InitShowOneEffect(mgirlInitPos, -5);
		// The scene counts as complete only after both children are shown.
		ToolManagerBase.Single.setIsCompleteScene();
	}


	public override void OnWhenCompleteScene()
	{
		setAnimtorEnable();
		ChangToState(new SCTouchBaseDelegate.TouchEvent(_AvtiveTouchDown, OnEmpty, OnEmpty, OnDoing));
		// These singletons and the L4Rainbow instance must already exist; getInstance returns null
		// if no L4Rainbow has run Awake.
		Singleton<L4LayerMove>.Single.MSGToChangeToMovestage();
		Singleton<L4CloundManager>.Single.setIsMove();
		L4Rainbow.getInstance().setIsMoveStage();
		BOSound.four_huoche_yunxing(gameObject);
	}

	Animator getAnimtor()
	{
		return getAnimator();
	}
	void setAnimtorEnable()
	{
		getAnimtor().enabled = true;
	}

	bool _AvtiveTouchDown(Vector3 T)
	{
		// "dong2" plays only while IsAnimation reports "moiv" and CanTouchTime allows it.
		if (CanTouchTime() && IsAnimation(getAnimtor(), "moiv"))
		{
			getAnimtor().Play("dong2");
		}
		return false;
	}

	GameObject[] getWheelTransform()
	{
		if (mTrainWheel == null)
		{
			// Tagged wheels are looked up once and cached for later calls.
			mTrainWheel = GameObject.FindGameObjectsWithTag("TrainWheel");
			if (Debug.isDebugBuild)
				Debug.Log("count wheel: " + mTrainWheel.Length);
		}
		return mTrainWheel;
	}

	void TrainRunaway()
	{
	}
	
	ParticleSystem m_FXqidi = null;

	ParticleSystem getFX()
	{
		// The path is relative to the spawned train, so this lookup only succeeds after
		// _ReplaceReallyTrain; the result is cached.
		if (m_FXqidi == null)
		{
			GameObject g = getFXTransform().gameObject;
			m_FXqidi = g.GetComponent<ParticleSystem>();
		}
		
		return m_FXqidi;
	}

	Transform getFXTransform()
	{
		// Instantiate names the copy "train(Clone)", and the path starts from that child.
		Transform fx = transform.Find("train(Clone)/hc_chelun_03_zheng che/hc_chelun_01_chetou/hc_chetou/yan cong/FX3");
		if (Debug.isDebugBuild && fx == null )
			Debug.Log("getFX null");
		return fx;
	}

}
