/*
 * The sea and tree animators stay frozen until the surfboard is placed. Placing it restarts the
 * sea, marks the scene complete, enables the girl, spawns the boy at the board's position, removes
 * the board, restarts the tree and calls L7Boat.OnMove.
 */
using UnityEngine;

public class L7SurfBoard : L7TouchBase
{

    public L7Boy mx_L7boy;
    public L7Girl mx_L7Girl;
    public Animator mx_Sea;
    public Animator mx_yeziTree;

    void Start()
    {
        mx_Sea.speed = 0;

        beginGame();
    }

    protected override void OnCompleteFunction()
    {
        BoBeginning.Create(gameObject, _onComplete);
    }

    void _onComplete()
    {
        setSeaAniamtion();
		ToolManagerBase.Single.setIsCompleteScene();
    }

    void setSeaAniamtion()
    {
        mx_Sea.speed = 1;
    }

    public override void OnWhenCompleteScene()
    {

        mx_L7Girl.setAnimatorEnable();

        mx_L7boy.Create(transform.position);

        // Unity defers the actual destruction, so completeStageGame below still runs.
        Destroy(gameObject);

        completeStageGame();
    }

	void beginGame()
    {
		mx_yeziTree.speed = 0;
	}

    void completeStageGame()
    {
		mx_yeziTree.speed = 1;
        Singleton<L7Boat>.Single.OnMove();
    }
}
