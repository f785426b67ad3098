/*
 * Base for the left-side characters. Awake freezes the animator and lets subclasses set a show
 * position in OnInitScript. ShowMySelf moves the object there and fades every child SpriteRenderer
 * from alpha 0 to 1 over 1 s with iTween, then calls the given callback. MoveTo wraps
 * iTween.MoveTo for subclasses.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// l6 左侧的人物行为和基类
/// </summary>
public class L6ChildRen : BoTouchBase
{
	
	Vector3 mShowPosition;//将要出现的位置
	
	protected void setShowPosition(Vector3 v)
	{
		mShowPosition = v;
	}
	
	SpriteRenderer[] mListSpriteRender ;//employ to change sprite's alpha
	
	BoTouchBase.WaitToDoSomething mLaterUpdateAlpha;//delay Doing
	
	protected override void Awake ()
	{
		InitTouchEvent();
		getAnimator().speed = 0;
		
		OnInitScript();//init Script

	}
	
	protected virtual void OnInitScript(){}
	
	public void ShowMySelf (BoTouchBase.WaitToDoSomething mFunc)
	{
		mLaterUpdateAlpha = mFunc;
		setPosition(mShowPosition);
		Hashtable mH = iTween.Hash(
			"time",1,
			"from",0,
			"to",1,
			"easetype",iTween.EaseType.linear,
			"onupdate","_updateValue",
			"oncomplete","_onCompleteShowSprite"
		);
		
		// Gathered before the first alpha set so setSpriteRendersAlpha has a list. Renderers added
		// after this call are not faded.
		mListSpriteRender = gameObject.GetComponentsInChildren<SpriteRenderer>() ;
		
		setSpriteRendersAlpha(0);
		
		iTween.ValueTo(gameObject , mH);
	}
	
	void _updateValue(float v)
	{
		setSpriteRendersAlpha(v);
	}
	
	void _onCompleteShowSprite()
	{
		// A null callback simply ends the fade.
		if(mLaterUpdateAlpha != null)
		{
			mLaterUpdateAlpha();
		}
	}
	
	void setSpriteRendersAlpha(float a)
	{
		for(int i = 0;i<mListSpriteRender.Length;i++)
		{
			setSpriteAlpha(mListSpriteRender[i],a);
		}
	}
	
	void setSpriteAlpha (SpriteRenderer p,float a)
	{
		Color c  = p.color;
		c.a = a;
		p.color =   c;
	}
	void setPosition(Vector3 p)
	{
		transform.position = p ;
	}
	protected void MoveTo(Vector3 p , float time,iTween.EaseType L = iTween.EaseType.linear)
	{
		Hashtable mH = iTween.Hash(
			"position",p,
			"time",time,
			"easetype",L
		);
		
		iTween.MoveTo(gameObject , mH);
	}
}
