/*
 * Removes a sunlight after a click or three seconds. A click on it asks the sunflower for a spark
 * at its position, removes it and plays a burst sound. Once more than three seconds have passed,
 * it fades to transparent and is destroyed one second later.
 */
using UnityEngine;

public class SunLight : MonoBehaviour {

    protected SpriteRenderer render;
    private float time;
	// Use this for initialization
	void Start () {
        render = GetComponent<SpriteRenderer>();
        time = Time.time;    
	}
	
	// Update is called once per frame
	void Update () {

        if (Input.GetMouseButtonDown(0))
        {
            if (Physics2D.OverlapPoint(Camera.main.ScreenToWorldPoint(Input.mousePosition)) == collider2D)
            {
                // The spark is created before this object is destroyed so that it uses the
                // sunlight's current position.
                SunFlower.sunFlower().SpawnSunLightSpark(transform.position);
                Destroy(gameObject);

                BOSound.one_xiangrikui_xingxingbaozha();
            }
        }

        if (Time.time - time > 3f)
        {
            iTween.FadeTo(gameObject, 0f, 1.0f);
            Destroy(gameObject, 1f);
        }
	}

}
