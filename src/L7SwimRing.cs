/*
 * Placing the swim ring spawns the girl at the ring's position and removes the ring.
 */
using UnityEngine;

public class L7SwimRing : L7TouchBase
{

    public L7Girl mx_L7Girl;

    protected override void OnCompleteFunction()
    {
		BoBeginning.Create(gameObject, _onComplete);
	}

	void _onComplete()
    {
		mx_L7Girl.Create(transform.position);

		Destroy(gameObject);
	}


    public override void OnWhenCompleteScene()
    {
        
    }

    

}
