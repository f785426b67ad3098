/*
 * Handles the window. It starts at half scale, grows to full scale while touched and shrinks back
 * on touch up. Special enables the Animator and plays "PlayOnce", and WakeUp sets the CloudMove
 * trigger. DayTimeWindow, called from FirstLevelManager.DayTime, fades the Night child to
 * transparent over one second.
 */
using UnityEngine;

public class Window : ToolBase
{
    protected SpriteRenderer render;
    private GameObject Night;

	// Use this for initialization
	void Start () {
        Night = transform.FindChild("Night").gameObject;

        transform.localScale = Vector3.one * 0.5f;
        StartScale = transform.localScale;

	}

    public override void OnTouchUp()
    {
        iTween.ScaleTo(gameObject, StartScale, 1.0f);
    }

    public override void OnTouch()
    {
        iTween.ScaleTo(gameObject, Vector3.one, 1.0f);
    }


    public override void Special()
    {
        gameObject.GetComponent<Animator>().enabled = true;
        gameObject.GetComponent<Animator>().SetTrigger("PlayOnce");
    }

    public void DayTimeWindow()
    {
        iTween.FadeTo(Night, 0, 1.0f);
        render = GetComponent<SpriteRenderer>();
    }

    public override void WakeUp()
    {
        gameObject.GetComponent<Animator>().SetTrigger("CloudMove");
    }
}
