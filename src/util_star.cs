/*
 * Keeps a star particle effect under the pointer. A press moves it there and turns emission on,
 * dragging moves it, and release turns emission off. Create reuses an instance already in the
 * scene, or else instantiates the Partical/util_star prefab. All input is ignored while the shared
 * touch state GGState is 0.
 */
using UnityEngine;

public class util_star : MonoBehaviour {
	
	private static util_star _single = null;
	
	public static util_star Create()
	{
		if (_single == null)
		{
			_single = FindObjectOfType<util_star>();
			
			if( _single == null )	{
			GameObject thottle = ((GameObject)Resources.Load("Partical/util_star", typeof(GameObject)));
            GameObject sepratedObject = (GameObject)GameObject.Instantiate(thottle);
            _single = sepratedObject.GetComponent<util_star>();
			Resources.UnloadUnusedAssets();
			}
		}
        return _single;
	}	
	
	
	private ParticleSystem m_ParticleSystem;
	/// <summary>
	/// Fetched lazily and cached, so the lookup happens once.
	/// </summary>
	ParticleSystem StarParticle {
		get {
			if (m_ParticleSystem == null ){
				m_ParticleSystem = GetComponent<ParticleSystem>();
			}
			return m_ParticleSystem;
		}
	}
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (SCTouchBaseRoot2D.GGState == 0) {
			return ;
		}
	// On Android and iPhone only the first touch is followed; elsewhere the left mouse button is
	// used.
	if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer) {
		
			if (Input.touchCount>0)
			{
				TouchPhase phase = Input.GetTouch(0).phase;
				Vector3 mMousePosition = Input.GetTouch(0).position;
				// Began starts emission, Moved or Stationary moves the effect, and Ended or
				// Canceled stops it.
				if(phase == TouchPhase.Began )
				{
					OnPlay( mMousePosition );
				}
				else if(phase == TouchPhase.Moved || phase == TouchPhase.Stationary )
				{
					OnMove( mMousePosition );
				}
				else if(phase == TouchPhase.Ended || phase == TouchPhase.Canceled )
				{
					OnStop( mMousePosition );
				}
			}
	} else {
			Vector3 mMousePosition = Input.mousePosition;
			if(Input.GetMouseButtonDown(0))
			{
				OnPlay( mMousePosition );
			}
			else if(Input.GetMouseButton(0))
			{
				OnMove( mMousePosition );
			}
			else if(Input.GetMouseButtonUp(0))
			{
				OnStop( mMousePosition );
			}
	}
	}
	
	private void OnPlay(Vector3 T) {
		OnMove(T);
		if (!StarParticle.isPlaying) {
			StarParticle.Play();
		}
		if (!StarParticle.enableEmission) {
			StarParticle.enableEmission = true;
		}
	}
	private void OnMove(Vector3 T) {
		T = Camera.main.ScreenToWorldPoint(T);
		// With a screen z of 0 the world point sits at the camera's z, and adding 1 moves it one
		// unit along z.
		T.z ++;
		transform.position = T;
	}
	private void OnStop(Vector3 T) {
		// Only emission stops, so particles already emitted finish their lifetime.
		StarParticle.enableEmission = false;
	}
}
