/*
 * Relays an animation event: the train clip calls AnimEventWhistle here, which spawns a copy of
 * mFog, hands it to the owner set by OnInitScript and plays a sound.
 */
using UnityEngine;
public interface L4TrainAnimEvent
{
	void AnimEventWhistle(GameObject fog);
	  
}
public class L4TrainAnim : MonoBehaviour {
	public GameObject mFog;

	L4TrainAnimEvent _mTrain;
	public void OnInitScript(L4TrainAnimEvent m)
	{
		_mTrain = m;
	}

	void AnimEventWhistle()
	{
		// Before OnInitScript the event is ignored and no fog is spawned.
		if (_mTrain != null)
		{
			_mTrain.AnimEventWhistle(Instantiate(mFog) as GameObject);
			BOSound.four_huoche_pengqi();
		}
	}
}
