/*
 * Grows the bubble to three times its scale over two seconds and pushes it along its own up axis
 * every frame. Either a click on it or seven seconds passing sets the "Play" trigger. Boom then
 * removes the object.
 */
using UnityEngine;

public class Bubble : MonoBehaviour {

	// Use this for initialization
	void Start () {
        Invoke("DestroyBubble", 7.0f);
        iTween.ScaleTo(gameObject, Vector3.one * 3f, 2.0f);
	}
	
	// Update is called once per frame
	void Update () {
        rigidbody2D.AddForce(transform.up * 50f);

        if (Input.GetMouseButtonDown(0))
        {
            if (collider2D.OverlapPoint(Camera.main.ScreenToWorldPoint(Input.mousePosition)))
            {
                DestroyBubble();
            }
        }
	}

    void DestroyBubble()
    {
        GetComponent<Animator>().SetTrigger("Play");
    }

    void Boom()
    {
        Destroy(gameObject);
    }
}
