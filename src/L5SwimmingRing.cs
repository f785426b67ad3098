/*
 * Swimming ring that, when touched while idle, fires the "state" trigger. An animation event then
 * swaps its sprite for a different random one from mList, with a sound and an effect.
 */
using UnityEngine;

public class L5SwimmingRing : L5TouchBase
{
	public Sprite[] mList;
	
	public SpriteRenderer mspriterender;
	
	public Animator m_Aniamtor;
	
	/// <summary>
	/// A private method with the base's name; calls in this class use m_Aniamtor, the serialized
	/// animator, not the inherited lookup.
	/// </summary>
	Animator getAnimator()
	{
		return m_Aniamtor ;
	}
	
	public override void OnWhenCompleteScene ()
	{
		ChangToState(_BoyTouchBase,OnEmpty,OnEmpty,OnDoing);
	}
	
	bool _BoyTouchBase (Vector3 T)
	{
		if(CanTouchTime() && IsAnimation(getAnimator(),"L5SwimQuan@Ide"))
		{
			getAnimator().SetTrigger("state");
			
			BOSound.five_yongquan_pengzhang();
		}
		
		return false;
	}
	
	void AniEventChanged()
	{
		BOSound.five_yongquan_bianhua();
		
		_ChangToSprite();
		if(Debug.isDebugBuild)
		{
			Debug.Log("anim changed to swimring");
		}
	}
	Sprite getRandomValue ()
	{
		// Redraws until the pick differs from the sprite now shown.
		Sprite mSprite = mList[Random.Range(0, mList.Length)];
		
		if(mSprite == mspriterender.sprite)
		{
			return getRandomValue();
		}
		return mSprite;
	}
	void _ChangToSprite ()
	{
		mspriterender.sprite = getRandomValue();
		
		ToolManagerBase.Single.InitShowOneEffect(transform.position);
	}
}
