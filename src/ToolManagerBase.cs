/*
 * Base manager for a scene's tools. It stores itself as the static Single instance and starts
 * shared game systems in Awake. It reveals tools from a list one by one, each with a random effect
 * and a sound, 0.5 seconds after each request. The request after the last tool marks the scene
 * complete, which notifies every BoTouchBase in the scene. Activating the scene notifies them too,
 * but only once. Subclasses fill the tool and effect lists in Start and react through
 * AppearNextToolLater and OnCompleteToolShow.
 */
using UnityEngine;
using System.Collections;

public class ToolManagerBase : MonoBehaviour {
	protected enum EffectType {
		EffectBlue,
		EffectGreed,
		EffectOrange
	};
	
	private bool gIsActiveScene = false;
	public void setIsActiveScene(){
		// Guarded, so OnWhenActiveScene goes out only on the first call.
		if (gIsActiveScene)
			return;
		
		gIsActiveScene = true;
		SendToActiveScene();
	}
	public bool getIsActiveScene(){
		return gIsActiveScene;	
	}
	
	private bool gIsCompleteScene = false;
	/// <summary>
	/// Not guarded, so each call notifies all tools again; AppearNextTool reaches it only once.
	/// </summary>
	public void setIsCompleteScene(){
		gIsCompleteScene = true;
		SendToCompleteScene();
	}
	public bool getIsCompleteScene(){
		return gIsCompleteScene;	
	}
	//send when active is true;
	private void SendToActiveScene() {
		BoTouchBase[] listToolScript =  FindObjectsOfType<BoTouchBase>();
		if (listToolScript == null) {
			return ;
		}
		for (int i=0; i<listToolScript.Length; i++) {
			listToolScript[i].OnWhenActiveScene();
		}
	}
	
	private void SendToCompleteScene(){
		BoTouchBase[] listToolScript =  FindObjectsOfType<BoTouchBase>();
		if (listToolScript == null) {
			return ;
		}
		for (int i=0; i<listToolScript.Length; i++) {
			listToolScript[i].OnWhenCompleteScene();
		}
	}
	
	/// <summary>
	/// Gets the initial position;
	/// </summary>
	/// <returns>
	/// The initial position;
	/// </returns>
    protected Vector3 getInitPosition()
    {
		Camera mCamera = Camera.main;
		float mWorldHeigh = mCamera.orthographicSize;
		Vector3	mTargetPos = Vector3.zero;
		// Measured from the world origin, not the camera position: 2 units in from the right edge
		// and 1 up from the bottom. For example, size 5 and aspect 1.5 give (5.5, -4, 0).
		mTargetPos.x = mWorldHeigh * mCamera.aspect - 2.0f;
		mTargetPos.y = -mWorldHeigh + 1.0f;
		return mTargetPos;
    }
	
    protected Vector3 mStartPosition;	
	protected void setStartPosition(Vector3 p) {
		mStartPosition = p;
	}
	
	
	/// <summary>
	/// Manager the list of tool that waiting appear;
	/// </summary>
	
	protected void setSomeAppearTools(GameObject[] list) {
			_mSomeAppearTools = list;
	}
	
	private GameObject[] _mSomeAppearTools;
	
	
	
	/// <summary>
	/// Some effect, type by int ;
	/// </summary>
	protected void setSomeAppearEffect(GameObject[] list) {
			_mSomeAppearEffect = list;
	}
	
	
	private GameObject[] _mSomeAppearEffect;
	protected void setSomeAppearEffect(params EffectType[] list) {
		
		// A null or empty list becomes one default entry, EffectBlue.
		if (list == null || list.Length <= 0) {
			list = new EffectType[1];
		}
		_mSomeAppearEffect = new GameObject[list.Length];
		for (int i=0; i<list.Length; i++) {
			switch(list[i]) {
			case EffectType.EffectBlue:
				_mSomeAppearEffect[i] = getResource("Partical/CFXM_Firework_Blue");
				break;
			case EffectType.EffectGreed:
				_mSomeAppearEffect[i] = getResource("Partical/CFXM_Firework_Green");
				break;
			case EffectType.EffectOrange:
				_mSomeAppearEffect[i] = getResource("Partical/CFXM_Firework_Orange");
				break;
			// Values outside the three cases leave a null slot.
			default:
				break;
			}
		}		
	}
	private GameObject getResource(string _res) {
		return Resources.Load(_res,typeof(GameObject)) as GameObject;
	}
	
	private int mNextPointer = 0;
	
	private static ToolManagerBase _single;
	public static ToolManagerBase Single {
		get { return _single; }
	}

	protected virtual void Awake() {
        _single = this;
		mNextPointer = 0;
        // Seeds Unity's random generator from the clock ticks, truncated to int.
        Random.seed = (int)System.DateTime.Now.Ticks;
		
		LogoEnter.OnInitGameSystem();
		util_star.Create();
		UI_TouchBack.Create();
	}
    protected virtual void Start()
    {
        Vector3 v = getInitPosition();
        v.z = -1.0f;
        setStartPosition(v);
    }
	
	protected virtual void AppearNextTool(){
		// mNextPointer runs from 0 to Length-1 while revealing tools. At Length it steps past and
		// fires OnCompleteToolShow once, and later calls do nothing. With three tools, the fourth
		// call completes the scene.
		if (mNextPointer > _mSomeAppearTools.Length) {
			return ;	
		}
		if (mNextPointer == _mSomeAppearTools.Length) {
			mNextPointer ++;
			OnCompleteToolShow();
			return ;
		}
		
		int index = mNextPointer;
		mNextPointer ++;													   
		GameObject thottle = _mSomeAppearTools[index];
		thottle.GetComponent<BoTouchBase>().OnWhenBeginShowing(index);
		thottle.SetActive(true);
		
		AppearNextToolLater(thottle);
		InitShowOneEffect(thottle.transform.position);								   
		BOSound.tiezi_daojutanchu();
			
	}
	
	public void InitShowOneEffect(Vector3 m,float z = -5) {
		m.z = z;
		// Integer Range excludes the maximum, so index runs from 0 to Length-1.
		int index = Random.Range(0, _mSomeAppearEffect.Length);										   
		Instantiate(_mSomeAppearEffect[index], m, Quaternion.identity);	
	}
	
	protected virtual void AppearNextToolLater(GameObject g){
		
	}

	protected virtual void OnLevelComplete (){
        if (Debug.isDebugBuild)
        {
            Debug.Log(Application.loadedLevelName + " OnLevelComplete");
        }
	}
	
	protected virtual void OnCompleteToolShow () {
		
        if (Debug.isDebugBuild)
        {
            Debug.Log(Application.loadedLevelName + " OnCompleteToolShow");
        }
		setIsCompleteScene();
	}
	
	protected IEnumerator WaitToExecute(){
		yield return new WaitForSeconds( 0.5f );
		AppearNextTool();
	}
	/// <summary>
	/// Appers the next tool.;
	/// </summary>
	public void MSGToAppeatNextTool() {
		// Each call starts its own coroutine, so two quick calls reveal two tools, each 0.5
		// seconds after its call.
		StartCoroutine(WaitToExecute());				
	}
}
