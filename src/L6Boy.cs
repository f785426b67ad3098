/*
 * Boy in the sea who, touched while idle in "L6_daiji", runs a timed coroutine. He dives 2.9 units
 * over 4 s, surfaces and holds his breath, then swims back with an easeOutBack move. He returns to
 * idle after about 17.7 s.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// L6 小男孩和大海相关连的脚本 
/// </summary>
public class L6Boy : L6ChildRen
{
	
	protected override void OnInitScript ()
	{
		setShowPosition(new Vector3(4.2f,1.75f,50));
	}
	
	public override void OnWhenCompleteScene ()
	{
		// The base Awake set the animator speed to 0; this starts it.
		getAnimator().speed = 1 ;
		ChangToState(_onClick,OnEmpty,OnEmpty,OnDoing);
	}
	
	bool _onClick (Vector3 T)
	{
		// The sequence leaves "L6_daiji" and only replays it at the end, so touches during the run
		// fail this check.
		if(CanTouchTime() &&IsAnimation(getAnimator(),"L6_daiji"))
		{
			StartCoroutine(_beginToAnimation());
		}
		return false;
	}
	
	
	
	IEnumerator _beginToAnimation ()
	{
		getAnimator().Play("L6_huxi2");//小孩消失
		
		yield return new WaitForSeconds(1.3f);
		
		Vector3 p = transform.position;
		
		// p is kept so the swim at the end returns to the start point.
		Vector3 _p = p - Vector3.up * 2.9f ;
		
		MoveTo(_p, 4,iTween.EaseType.linear);

		yield return new WaitForSeconds(4) ;

        getAnimator().Play("L6_zuokan"); //小孩冒出面

        yield return new WaitForSeconds(2.6f);
		
		getAnimator().Play("L6_boy@lian_tored");//脸变红
		getAnimator().Play("L6_bieqi2");//憋气
		
		yield return new WaitForSeconds(4f);
		
		getAnimator().Play("L6_youyong");//开始游走
		
		yield return new WaitForSeconds(1f);
		
		MoveTo(p,0.75f,iTween.EaseType.easeOutBack);
		
		yield return new WaitForSeconds(0.8f);//等待继续休息		
		
		BOSound.six_xiaonanhai_chuanqi();
		getAnimator().Play("L6_huxi");//呼吸恢复正常
		getAnimator().Play("L6_boy@lian_redto");//脸色恢复正常
		
		yield return new WaitForSeconds(4);
		getAnimator().Play("L6_daiji");
	}

}
