/*
 * Handles the photo. After wake-up, a click starts the photo: it plays the "Photo" trigger, moves
 * PhotoLight to the centre and blocks further touches. ChangeImage shows the next sprite with a
 * flash, a particle and a sound. It then hides the light after 0.2 s and calls MoveBack after one
 * second, which allows touches again.
 */
using UnityEngine;

public class Photo : ToolBase
{
    public GameObject PhotoLight;
    public GameObject Partical;

    public Sprite[] sprites;
    private Transform IMG;
    private SpriteRenderer spriteRender;
    private Vector3 CenterPos = new Vector3(0f, 0f, -25f);
    protected Vector3 defaultPos;

    private Animator myanimator;
    private int index;
    /// <summary>
    /// False from the start of a photo until MoveBack runs, which keeps clicks from restarting the
    /// sequence.
    /// </summary>
    private bool canTouch = true;
	// Use this for initialization
	void Start () {
        myanimator = GetComponent<Animator>();

        IMG = transform.FindChild("IMG");
        spriteRender = IMG.GetComponent<SpriteRenderer>();
	}
	
    public override void OnUpdate()
    {
        if (Input.GetMouseButtonDown(0) && wakeUp && canTouch)
        {
            if (Physics2D.OverlapPoint(Camera.main.ScreenToWorldPoint(Input.mousePosition)) == collider2D)
            {
                TakePhoto();
            }
        }
    }

    void TakePhoto()
    {
        myanimator.enabled = true;
        defaultPos = IMG.position;
        canTouch = false;
        myanimator.SetTrigger("Photo");
        iTween.MoveTo(PhotoLight, CenterPos, 0.2f);

        Invoke("Sound_JumpOut", 0.3f);
    }

    void MoveBack()
    {
        CanTakeAPhoto();
        Invoke("CanTakeAPhoto", 0.3f);
    }

    void CanTakeAPhoto()
    {
       
        canTouch = true;
    }

    void ChangeImage()
    {
        // The index wraps before use, so with three sprites the photo shows 0, 1, 2, then 0 again.
        if (index >= sprites.Length)
        {
            index = 0;
        }
        PhotoLight.SetActive(true);
        spriteRender.sprite = sprites[index];
        index++;
        GameObject obj = GameObject.Instantiate(Partical, IMG.position + Vector3.up, transform.rotation) as GameObject;
        Invoke("PhotoLightHide", 0.2f);
        Invoke("MoveBack", 1.0f);

        BOSound.one_zhaopian_bianhua();

    }

    void PhotoLightHide()
    {
        PhotoLight.SetActive(false);
    }

    public override void Special()
    {
        gameObject.GetComponent<Animator>().enabled = true;
        gameObject.GetComponent<Animator>().SetTrigger("PlayOnce");
    }

    void Sound_JumpOut()
    {
        BOSound.one_zhaopian_tiaoyue();
    }


}
