/*
 * Base for draggable tools. Each tool starts hidden next to a hidden shadow copy that marks its
 * target spot; the tool follows the pointer while dragged and snaps into place when released over
 * the shadow. The four touch delegates are registered with the base touch class in Awake. A good
 * drop plays an animation, tells ToolManager to bring the next tool and blocks further use. Any
 * other release sends the tool back to its start position. Subclasses react through OnTouch,
 * OnTouching, OnTouchUp, Special and WakeUp.
 */
using UnityEngine;

public class ToolBase : BoTouchBase {

    protected Vector3 StartScale;
	protected Vector3 startPos;

	private GameObject shadowClone;
	private Vector3 mousePos;
	[HideInInspector]
	public bool wakeUp = false;

	private bool NoAllowUse;

	protected override void Awake() {
		gameObject.tag = "Tool";
		
		startPos = transform.position;
		
        // With no Shadow prefab assigned, a shadow is built from this object's sprite using the
        // shadow material.
        if( !Shadow ) {
            shadowClone = new GameObject( transform.name + "Shadow" );
            shadowClone.transform.position = transform.position;
            shadowClone.AddComponent<SpriteRenderer>();
            SpriteRenderer sr = shadowClone.GetComponent<SpriteRenderer>();
            sr.sprite = GetComponent<SpriteRenderer>().sprite;
            sr.material = getShadowMaterial();
        }
        else
        {
            shadowClone = Instantiate( Shadow, transform.position, transform.rotation ) as GameObject;
        }

        // The tool stays inactive until the manager reveals it. The shadow appears only on touch
        // down.
        gameObject.SetActive( false );
		shadowClone.SetActive(false);

		ChangToState ( new SCTouchBaseDelegate.TouchEvent (OnTouchDownIng,OnTouchMoveIng,OnTouchUpIng,OnTouchOverIng));
	}

	private bool OnTouchDownIng (Vector3 T) {
		if (NoAllowUse) {
			return false;
		}
		OnTouch ();
		shadowClone.SetActive (true);
		return true;
	}

	private bool OnTouchMoveIng (Vector3 T) {
		Follow(T);
		OnTouching ();
		return true;
	}

	private bool OnTouchUpIng (Vector3 T) {
		
		// Succeeds only when the shadow's position lies inside this tool's collider, that is, when
		// the tool was dropped over its target.
		if ( collider2D.OverlapPoint ( shadowClone.transform.position )) {
			putOnRightPos();
            BOSound.tiezi_daojufanghao();
			return true;
		}
		return false;
	}

	private void OnTouchOverIng (Vector3 T) {
        BOSound.tiezi_daojusongkai();
        iTween.MoveTo(gameObject, startPos, 1.0f);
		shadowClone.SetActive(false);
		OnTouchUp ();
	}

	public virtual void OnTouch () {
	}

	public virtual void OnTouchUp () {
	}

	public virtual void OnTouching () {
	}

    public virtual void Special()
    {                                           
        gameObject.GetComponent<Animator>().enabled = true;
        gameObject.GetComponent<Animator>().SetTrigger("PlayOnce");
    }

	public virtual void WakeUp()
    {
        wakeUp = true;
	}
	
	protected void SetStartPos(Vector3 pos) {
		// The position comes from getInitPosition rather than from pos, with z set to -20 like the
		// other tool positions.
		startPos = getInitPosition();
		startPos.z = -20.0f;
	}

    public override void OnWhenBeginShowing(int t)
    {
        Vector3 v = getInitPosition();
        v.z = -20.0f;
        transform.position = v;
    }


    private void putOnRightPos()
    {
        Special();
        
        ToolManager.manager().IGetToRightPos();

        iTween.MoveTo(gameObject, shadowClone.transform.position, 0.5f);
        // NoAllowUse, set below, makes every later touch-down return false.
        Destroy(shadowClone);
        collider2D.isTrigger = true;
        Destroy(rigidbody2D);
		
		NoAllowUse = true;
    }
	
    private void Follow(Vector3 pos)
    {
        pos.z = -20.0f;
        transform.position = pos;
    }

    private void ScaleToNormal()
    {
        Vector3 v = new Vector3(1.0f, 1.0f, 1.0f);
        iTween.ScaleTo(gameObject, v, 0.5f);
    }	
}
