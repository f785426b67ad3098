/*
 * Drives a character's Animator with triggers. A click on its 2D collider plays a random greeting
 * or jump. Every ten seconds while nothing is playing, it cycles through three idle animations,
 * unless a touch animation is still on screen. Clicks and idles are ignored until WakeUp sets the
 * shared CanTouch flag. The last instance whose Start ran is returned by Boy(), and some triggers
 * also play BOSound effects.
 */
using UnityEngine;

public class BoyAnimCtr : MonoBehaviour {
	private Animator myAnimator;
	private float time = 0;
	private bool Click = false;
	/// <summary>
	/// Static, so it is shared by every instance; each Start resets it to false.
	/// </summary>
	public static bool CanTouch = false;
    private static BoyAnimCtr animCtr;
	string[] m_TouchState = new string[]{"TouchHallow", "TouchJump"};
	private int DanceIndex = 0;
	private int Index = 0;
	/// <summary>
	/// Set by Dance and Sing, and cleared by Idle and NoTouching. While it is set, the ten-second
	/// idle check is skipped.
	/// </summary>
	private bool playing = false;
	// Use this for initialization
	void Start () {
		CanTouch = false;
		gameObject.tag = "Tool";
        animCtr = GetComponent<BoyAnimCtr>();
		myAnimator = GetComponent<Animator>();
		
		
	}
	
	// Update is called once per frame
	void Update () {
		if (!CanTouch)
			return ;
		
			if (Input.GetMouseButtonDown(0)) {
			if (Physics2D.OverlapPoint( Camera.main.ScreenToWorldPoint(Input.mousePosition) ) == collider2D ) {
				TouchIdle();
				return ;
			}
		}
		if (!playing )
			if (Time.time-time >= 10) {
				if (!JudgeIsnotTouchStateAnimation()) {
					Idle();
				}
			 	time = Time.time;
			}
	}
	
	public static BoyAnimCtr Boy() {
		return animCtr ;
	}
	
	public void Dance() {
		playing = true;
		myAnimator.SetTrigger("Twist");	
		AniSound_Dance();
	}

    public void Sing()
    {
        playing = true;
        myAnimator.SetTrigger("Sing");	
        
    }
    public void TouchJump()
    {
		AniSound_Bengda();
		myAnimator.SetTrigger("TouchJump");	
    }

    public void TouchHallo()
    {
		AniSound_Zhaoshou();
        myAnimator.SetTrigger("TouchHallow");	

    }
    public void Sleepy()
    {
        myAnimator.SetTrigger("Sleepy");	

    }
    public void Dahaha()
    {
        myAnimator.SetTrigger("Dahaha");	

    }
    public void ShowTeeth()
    {
        myAnimator.SetTrigger("ShowTeeth");	
    }

	public void TouchIdle() {
		// Integer Range excludes the maximum, so value is 0 to 99 and each branch has a 50 percent
		// chance.
		int value = Random.Range(0,100);
		if (value >= 50) {
			TouchHallo();		
		}
		else {
			TouchJump();
		}
		
	}
	public void Idle() {
		playing = false;
		// Index rotates 0 -> 1 -> 2 -> 0, so successive calls play Dahaha, MakeFace and ShowTeeth,
		// then repeat.
		switch(Index) {
		case 0 :
			myAnimator.SetTrigger("Dahaha");
			Index =1;
			break;
		case 1:
				AniSound_Guilian();
			myAnimator.SetTrigger("MakeFace");
			Index =2;
			break;
		case 2:
			myAnimator.SetTrigger("ShowTeeth");
			Index = 0;
			break;
		}
	}
	
	void Shake() {
		myAnimator.SetTrigger("Shake");	
	}
	
	public void WakeUp() {
		CanTouch = true;
		Shake();
		time = Time.time;
	}
	
	void NoTouching() {
		playing = false;
		time = Time.time;
	}
	
	
	/// <summary>
	/// Judje Is not Touching Animation
	/// </summary>
	/// <returns><c>true</c>, if is not touch state animation was judjed, <c>false</c> otherwise.</returns>
	bool JudgeIsnotTouchStateAnimation() {
		// Returns true when the current state is one of the m_TouchState names, so Update skips
		// the idle while a touch reaction shows.
		int len = m_TouchState.Length;
		
		while (len-- > 0) {
			if (IsAnimation(myAnimator, m_TouchState[len])) {
				return true;
			}
		}
		return false;
	}
	
	
	/// <summary>
	/// the astract tools;
	/// </summary>
	/// <returns><c>true</c>, if is animation, <c>false</c> otherwise.</returns>
	/// <param name="anim">Animator.</param>
	/// <param name="name">Animation name.</param>
	public static bool IsAnimation(Animator anim, string name) {
		// Only layer 0 is checked. The name is prefixed with "Base Layer." to form the full state
		// path.
		if (anim.GetCurrentAnimatorStateInfo(0).IsName("Base Layer."+name)) {
			return true;
		} 
		return false;
	}

	void AniSound_Guilian() {
		BOSound.common_xiaohai_guilian();
	}
	
	void AniSound_Zhaoshou() {
		BOSound.common_xiaohai_zhaoshou();
	}
	
	void AniSound_Bengda() {
		BOSound.common_xiaohai_benda();
	}
	
	void AniSound_Dance() {
		
	}

	void AniSound_Kun() {
		BOSound.one_xiaohai_kun();
	} 
}
