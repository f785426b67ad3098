/*
 * Moves to another scene through a fade. A persistent object with a GUITexture fades in over 0.8
 * seconds while the background music stops. It then loads the level, starts that level's music and
 * fades back out over 0.8 seconds. Touch is set to mode 0 during the transition; at the end the
 * earlier state is merged back in, the optional callback runs and the object destroys itself.
 * _single keeps the most recent instance.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UI_FadeOut : MonoBehaviour {
	
	private static UI_FadeOut _single = null;
	
	public static bool IsExist() {
		return _single != null;
	}
	
	public static UI_FadeOut Create(string level, DelegateVFromV oncomplete = null) {
		GameObject thottlebase =  new GameObject("UI_UI_FadeOut_Scene");
		// Kept across the level load so the coroutine can finish the fade-out afterwards.
		DontDestroyOnLoad(thottlebase);
		
		UI_FadeOut uidialog = thottlebase.AddComponent<UI_FadeOut>();
		uidialog.m_oncomplete = oncomplete;
		uidialog.m_nextLevel = level;
		
		_single = uidialog;
		uidialog.OnInitScript();
		return uidialog;
	}
	
	private DelegateVFromV m_oncomplete;
	
	private string			m_nextLevel;

	Texture2D					cutImage;
	
	void OnInitScript() {
		StartCoroutine(CutImage());	
	}
	
	IEnumerator CutImage()
	{
		int touch_state = SCTouchBaseRoot2D.GGState;
		SCTouchBaseRoot2D.SetCustomMode( 0 );

		int w =	1;
		int h =	1;

		cutImage = new Texture2D(	w	,h	, TextureFormat.RGB24, true );
		
		
		Color[] m_c = cutImage.GetPixels();
		for( int i = m_c.Length; i-- > 0;)
		{
			// Every pixel is black with zero alpha. setGUITexture drives the fade by changing the
			// texture colour's alpha.
			m_c[i] = new Color(0.0f,0.0f,0.0f,0.0f);
		}
		cutImage.SetPixels(m_c);
		cutImage.Apply();

		yield return cutImage;
		
				if (Debug.isDebugBuild)
				{
		Debug.Log("w> "+cutImage.width+ " h> "+cutImage.height);

				}
			GUITexture texture =	gameObject.AddComponent<GUITexture>();
			texture.texture = cutImage;
			
			texture.pixelInset = new Rect(0.0f,0.0f, 1, 1);
			// GUITexture positions are in viewport space, so (0.5, 0.5) is the screen centre.
			transform.position = new Vector3(0.5f,0.5f,0);
				setGUITexture(texture, 0.0f );		

		float mTime = 0.8f;
		ColorTo(mTime, 0.0f, 1.0f, delegate (float t) {
				setGUITexture(texture, t);
			});
		
		StopSoundBackGround();
		
		yield return new WaitForSeconds(mTime);

		Application.LoadLevel(m_nextLevel);
		PlaySoundBackGround(m_nextLevel);
		
		ColorTo(mTime, 1.0f, 0.0f, delegate (float t) {
				setGUITexture(texture, t);
			});
			yield return new WaitForSeconds(mTime);
			int touch_next = SCTouchBaseRoot2D.GGState;
			// Merged with OR, so flags set before the fade and flags set by the new scene are both
			// kept.
			touch_state|= touch_next;
			SCTouchBaseRoot2D.SetCustomMode(touch_state );
			if(m_oncomplete != null)m_oncomplete();
			Destroy(gameObject);
	}
	
	void setGUITexture(GUITexture texture, float t ) {
		Color c = texture.color;
		c.a = t;
		texture.color = c;
	}
	
	DelegateVFromF 	m_onupdate;
	
	void ColorTo(float t, float from, float to, DelegateVFromF _func = null)
	{
		// onupdate names _onupdate, which iTween calls on this object with each value between from
		// and to.
		Hashtable hash = iTween.Hash(	"time",t,
										"from",from,
										"to", to,
										"onupdate","_onupdate",
										"easetype", iTween.EaseType.easeInSine );
		// Only one update delegate is held, and a later ColorTo call replaces it.
		m_onupdate = _func;
		iTween.ValueTo(gameObject, hash);
	}
	
	void _onupdate(float t)
	{
		if(m_onupdate != null)m_onupdate(t);
	}
	
	
	static Dictionary<string, int> hh;
	void StopSoundBackGround() {
			SCSound.Single.StopBackgroundMusic();
	}
	void PlaySoundBackGround(string level) {
		// Level names other than Select and Level1 to Level8 get no music.
		switch(level) {
		case "Select":
			BOSound.beijing_yinxiao_moshi();
			break;
		case "Level1":
			BOSound.beijing_yinxiao_diyi();
			break;
		case "Level2":
			BOSound.beijing_yinxiao_dier();
			break;
		case "Level3":
			BOSound.beijing_yinxiao_disan();
			break;
		case "Level4":
			BOSound.beijing_yinxiao_disi();
			break;
		case "Level5":
			BOSound.beijing_yinxiao_diwu();
			break;
		case "Level6":
			BOSound.beijing_yinxiao_diliu();
			break;
		case "Level7":
			BOSound.beijing_yinxiao_diqi();
			break;
		case "Level8":
			BOSound.beijing_yinxiao_diba();
			break;
		default:
			break;
		}
	}
}
