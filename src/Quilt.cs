/*
 * Starts the quilt at half scale and records that as StartScale. It grows to full scale over one
 * second while touched and shrinks back on touch up. Special does nothing.
 */
using UnityEngine;

public class Quilt : ToolBase {

	// Use this for initialization
	void Start () {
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

    }
}
