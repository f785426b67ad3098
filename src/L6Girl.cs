/*
 * Runs a scripted sequence when the girl is tapped after the scene completes. A tap counts only
 * while she idles in L6_girl02. She breathes, sinks 2.8 units over four seconds, plays several
 * clips, rises back to her start point and returns to L6_girl02.
 */
using UnityEngine;
using System.Collections;

public class L6Girl : L6ChildRen {
    protected override void OnInitScript()
    {
        setShowPosition(new Vector3(2.5f, 1.75f, 50));
    }

    public override void OnWhenCompleteScene()
    {
        getAnimator().speed = 1;
        this.ChangToState(_onClick, OnEmpty, OnEmpty, OnDoing);

    }

    bool _onClick(Vector3 T)
    {
        // Because the coroutine leaves L6_girl02 at once and only returns to it at the end, taps
        // during the sequence are ignored.
        if (CanTouchTime() && this.getAnimator().IsAnimation("L6_girl02"))
        {
            StartCoroutine(_beginToAnimation());
        }

        return false;
    }

    

    IEnumerator _beginToAnimation()
    {
        BOSound.six_xiaonvhai_shenhuxi();
        this.getAnimator().Play("L6_girlhuxi1");
        yield return new WaitForSeconds(1.3f);

        // The start position is captured so that the final rise lands exactly where she began.
        Vector3 p = transform.position;
        Vector3 _p = p - Vector3.up * 2.8f;
        this.MoveTo(_p, 4.0f, iTween.EaseType.linear);
        yield return new WaitForSeconds(4.0f);

        this.getAnimator().Play("L6_zuokan");

        yield return new WaitForSeconds(2.6f);
        this.getAnimator().Play("L6_girl@lian_tored");
        this.getAnimator().Play("L6_girl03");

        yield return new WaitForSeconds(4.0f);
        this.getAnimator().Play("L6_girl01");

        yield return new WaitForSeconds(1.0f);
        this.MoveTo(p, 0.75f, iTween.EaseType.easeOutBack);

        yield return new WaitForSeconds(0.8f);
        BOSound.six_xiaonvhai_chuanqi();
        this.getAnimator().Play("L6_girl04");
        this.getAnimator().Play("L6_girl@lian_redto");

        yield return new WaitForSeconds(4.0f);

        this.getAnimator().Play("L6_girl02");
    }
}
