/*
 * Boat whose child Animator stays frozen at speed 0 from Start until startAniamtion. That call
 * resumes it and sends the boat along the "L8BoatPath" iTween path, linearly over 200 seconds,
 * ping-ponging back and forth.
 */
using UnityEngine;
using System.Collections;

public class L8Boat : Singleton<L8Boat>
{
    private Animator mAnimator;

    /// <summary>
    /// Cached lazily so Start and startAniamtion find the child Animator whichever runs first.
    /// </summary>
    private Animator getAnimtor ()
    {
        if (mAnimator == null) {
            mAnimator = GetComponentInChildren<Animator> ();
        }
        return mAnimator;
    }

    private void Start ()
    {
        getAnimtor ().speed = 0f;
    }

    public void startAniamtion ()
    {
        getAnimtor ().speed = 1f;
        Hashtable hash = iTween.Hash (
                             "time", 200,
                             "path", iTweenPath.GetPath ("L8BoatPath"), 
                             "easetype", iTween.EaseType.linear,
                             "looptype", iTween.LoopType.pingPong
                         );
        iTween.MoveTo (gameObject, hash);
    }
}
