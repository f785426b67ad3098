/*
 * A photo sequence screen reached through a static instance set in Awake, which also puts it to
 * sleep. Wakeup activates it, enables touch, resets the index and shows the first photo. Each
 * accepted touch, more than 0.1 seconds after the last and only in the idle state, shows the next
 * sprite with a camera clip and sound. A touch after the last sprite puts it back to sleep and
 * calls the completion callback.
 */
using UnityEngine;

public class L3TakePhotos : SCTouchBaseDelegate
{
    const string animL3TakePhotos = "L3TakePhotos";
    const string animIdle = "L3TakePhotos@Idle";
    public Sprite[] m_sprites;
    public SpriteRenderer m_Photo;
    /// <summary>
    /// 当一切结束回调这个方法
    /// </summary>
    DelegateVFromV m_Complete;
    Animator m_Animator;

    float m_canTouch;
    int m_point;

    private static L3TakePhotos _single = null;
    private static void Instance(L3TakePhotos t)
    {
        _single = t;
    }
    public static L3TakePhotos Instance()
    {
        return _single;
    }

    void Awake()
    {
        Instance(this);
        m_Animator = GetComponent<Animator>();
        Fallasleep();
    }

    public void Wakeup()
    {
        gameObject.SetActive(true);
        ChangToState(_touchDown, OnEmpty, OnEmpty, OnDoing);
        OpenTouchEvent();
        // Starting at -1 makes the first PlayAnimation show sprite 0.
        m_point = -1;
        PlayAnimation();
    }


    public void Fallasleep()
    {
        InitTouchEvent();
        CloseTouchEvent();
        gameObject.SetActive(false);
    }

    private bool _touchDown(Vector3 T)
    {
        PlayAnimation();
        return false;
    }
    void PlayAnimation()
    {
        if (Time.time - m_canTouch <= 0.1f)    // limit touch time
        {
            return;
        }
        m_canTouch = Time.time;
        // With three sprites, once index 2 is shown the next accepted touch ends the sequence.
        if (m_point >= m_sprites.Length - 1)     // start in last 
        {
            Fallasleep();
            if (m_Complete != null)
            {
                m_Complete();
            }
            return;
        }


        if (BoTouchBase.IsAnimation(m_Animator, animIdle)) // check is in idle animation
        {
            m_point = (m_point + 1) % m_sprites.Length;     // get next index
            m_Photo.sprite = m_sprites[m_point];
            m_Animator.Play(animL3TakePhotos);
            BOSound.three_xiangji_zhaoxiang();
        }
    }

    public void setCompleteFunction(DelegateVFromV param)
    {
        m_Complete = param;
    }
}
