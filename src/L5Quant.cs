/*
 * Item whose completion step attaches it to the boat via L5Boat.AddOneQuantFrom, disables its
 * collider, removes this script and calls BoBeginning.Create.
 */
using UnityEngine;

public class L5Quant : L5TouchBase
{
	[SerializeField]
	L5Boat mBoatScript;
	public override void OnWhenCompleteScene ()
	{
	}
	protected override void OnCompleteFunction ()
	{
		_CompleteGotoBoat();
	}
	void _CompleteGotoBoat()
	{
		mBoatScript.AddOneQuantFrom(gameObject);
		
		Collider2D _collider = GetComponent<Collider2D>();
		if(_collider != null)
		{
			_collider.enabled = false;
		}
		Destroy(this);
		
		BoBeginning.Create(gameObject);
	}
}
