/*
 * Child on the boat whose sprite changes on each touch to a different random one from mList, with
 * an effect shown at its position.
 */
using UnityEngine;
/// <summary>
/// 小船上yong 开心的大笑
/// </summary>
public class L5Boy : BoTouchBase
{
	public Sprite[] mList;

	SpriteRenderer mspriterender;

	protected override void Awake ()
	{
		OnInitPosition();
		// The renderer is cached before the touch setup so handlers can read the current sprite.
		mspriterender = GetComponent<SpriteRenderer>();
		InitTouchEvent();
	}

	public override void OnWhenCompleteScene ()
	{
		ChangToState(_BoyTouchBase,OnEmpty,OnEmpty,OnDoing);
	}

	void OnInitPosition ()
	{
		transform.position = new Vector3(-2.6f,0,1f);
	}

	protected bool _BoyTouchBase (Vector3 T)
	{
		mspriterender.sprite = getRandomValue();
		
		ToolManagerBase.Single.InitShowOneEffect(transform.position);
		return false;
	}
	Sprite getRandomValue ()
	{
		// Redraws until the pick differs from the current sprite; with sprites {a, b} and a shown,
		// it returns b.
		Sprite mSprite = mList[Random.Range(0, mList.Length)];
		
		if(mSprite == mspriterender.sprite)
		{
			return getRandomValue();
		}
		return mSprite;
	}
}
