/*
 * Swaps the renderer's sprite while pressed and calls OnClick on release over the button, with the
 * virtual press, out, back and cancel hooks driving the swap.
 */
using UnityEngine;

public class SCTouchButton : SCTouchBase2D {
	
	public Sprite desSprite;
	
	private Sprite srcSprite;
	private float clickTime=0;
	private bool _isout=false;
	private bool _init=true;
	private void Init(){
		if (!_init)return;
		if (sprender != null) {	
			srcSprite=sprender.sprite;			
			if(desSprite==null){
				desSprite=srcSprite;
			}
		}
	}
	
	/// <summary>
	/// Restores the source sprite only while the pressed sprite is showing, so a sprite set by
	/// other code is left alone.
	/// </summary>
	private void OnSpriteSource()
	{
		if (srcSprite != null) {
						if (sprender.sprite == desSprite) {
								sprender.sprite = srcSprite;
						}
				}
	}
	
	private void OnSpriteDestion()
	{
		if (desSprite != null) {
			if(sprender.sprite==srcSprite){
				sprender.sprite=desSprite;
			}
		}
	}

	public virtual void OnClick(){
		if (debug) {
			print ("onclick "+name);
		}
	}
	
	public virtual void OnPress(){
		OnSpriteDestion ();
	}
	
	public virtual void OnOut(){
		OnSpriteSource ();
	}
		
	public virtual void OnBack(){
		OnSpriteDestion ();
	}
	
	public virtual void OnCacel(){
		OnSpriteSource ();

	}

	public override bool OnTouchDown(Vector3 T){
		Init ();
		OnPress ();
		_isout = false;
		return base.OnTouchDown (T);
	}
	
	public override bool OnTouchMove(Vector3 T){
		// _isout records which side the pointer was last on, so OnOut and OnBack fire once per
		// crossing rather than on every move.
		if (JudgeRayHitButton (Input.mousePosition)) {
			if(_isout){
				OnBack();
			}
			_isout=false;
		}else{
			if(!_isout){
				OnOut();
			}
			_isout=true;
		}
		return base.OnTouchMove (T);
	}
	
	public override bool OnDragOut()
	{
		OnOut ();
		return base.OnDragOut ();
	}
	
	/// <summary>
	/// Because clickTime starts at 0, a release in the first 0.16 s of play is also ignored.
	/// Returning false lets the base call OnTouchOver, which restores the source sprite.
	/// </summary>
	public override bool OnTouchUp(Vector3 T){
		// A click within 0.16 s of the last one is ignored.
		if (Time.time - clickTime > 0.16f) {
			clickTime = Time.time;
			OnClick();
		}
		return false;
	}
	
	public override void OnTouchOver(Vector3 T){
		OnCacel ();
		base.OnTouchOver (T);
	}
	
	protected void Register(Sprite _sprite){
		desSprite = _sprite;
	}
}
