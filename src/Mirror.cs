/*
 * The mirror tool: MSGMirrorComplete enables the animator and touch handling, and each touch sets
 * the PlayOnce trigger. The Poof animation event plays a sound, spawns a star and shows the next
 * sprite.
 */
using UnityEngine;

public class Mirror : L2ToolBase
{
    public Sprite[] sprites;
    public GameObject Star;
    private SpriteRenderer render;
    private Animator mAnimator;
    private int index = 0;

    void Awake()
    {
        InitTouchEvent();
        render = transform.FindChild("L2_jinzi_a1").GetComponent<SpriteRenderer>();
        mAnimator = GetComponent<Animator>();
    }

    private bool _ontouchbase(Vector3 T)
    {
        mAnimator.SetTrigger("PlayOnce");
        return false;
    }

    private void MSGMirrorComplete()
    {
        mAnimator.enabled = true;
        ChangToState(_ontouchbase, OnEmpty, OnEmpty, OnDoing);
    }
    private void Poof()
    {
        BOSound.two_jingzi_bianhua();
        Instantiate(Star, transform.position, Star.transform.rotation);
        // index wraps to 0 after the last sprite, so the sprites show in order and repeat.
        render.sprite = sprites[index];
        ++index;

        if (index >= sprites.Length)
            index = 0;
    }

    private void AnimShake()
    {
        BOSound.two_jingzi_yaohuan();
        
    }
}
