/*
 * A spawned tissue: one second after Start it takes its first sprite, stops its animator and bobs
 * 0.15 units up and down. After another 2.2 seconds it stops bobbing, takes its second sprite and
 * is thrown up and to the right under gravity.
 */
using UnityEngine;
using System.Collections;

public class Paper : MonoBehaviour {

    public Sprite[] sprites;

    SpriteRenderer render;
    

    void Start()
    {
        render = GetComponent<SpriteRenderer>();
        rigidbody2D.gravityScale = 0;
        Invoke("Snotty",1);
    }

    void Snotty()
    {
        render.sprite = sprites[0];
        GetComponent<Animator>().enabled = false;

        Vector3 curPos = transform.position;
        Vector3 upPos = curPos + Vector3.up * 0.15f;
        Vector3 downPos = curPos - Vector3.up * 0.15f;
        Hashtable hash = iTween.Hash("path", new Vector3[] { upPos, downPos }, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong);
        iTween.MoveTo(gameObject, hash);

        Invoke("Out", 2.2f);
    }

    void Out()
    {
        iTween.Stop(gameObject);
        render.sprite = sprites[1];
        rigidbody2D.AddForce((Vector2.up + Vector2.right) * 500.0f);
        rigidbody2D.gravityScale = 1;

        BOSound.two_zijin_diudiao();
    }
}
