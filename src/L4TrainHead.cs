/*
 * Placeholder train head; it moves to its shadow via OtherMoveToShadowAboutCollider2D, does
 * nothing on scene completion and is destroyed by L4Train.
 */
using UnityEngine;

public class L4TrainHead : L4TouchBase {

	override protected void MoveToCompleteShadow(float t = 0.4f)
	{
		OtherMoveToShadowAboutCollider2D(t);
	}

	public override void OnWhenCompleteScene()
	{
	}


	public void DestroyMyself()
	{
		Destroy(gameObject);
	}



}
