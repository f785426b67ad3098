/*
 * A girl swims left and right between x = -9.5 and 9.5 and flips her facing at each edge. Touch
 * and animation stay frozen until setAnimatorEnable runs. A tap while she swims stops her, plays a
 * flash and two sounds, flies her along m_Flypath with iTween, puts her back on her swimming
 * height and starts her swimming again. L7Girl_Anim plays the swim sound from an animation event,
 * but only while its renderer is on screen.
 */
using UnityEngine;
using System.Collections;

public class L7Girl : SCTouchBaseDelegate {

    public Animator mx_GirlAnim;
    public GameObject mx_Flash;

    public Transform[] m_Flypath;

    Vector3 m_Destination;
    /// <summary>
    /// Gates the per-frame movement in SwimmingState, and makes a tap act only once until the
    /// flight sequence ends.
    /// </summary>
    bool m_isSwimming;

    Animator getAnimator() {
        return mx_GirlAnim;
    }

    
    void Start()
    {
        CloseTouchEvent();
        InitTouchEvent();

        // Speed 0 freezes the animation on its current frame until setAnimatorEnable sets it back
        // to 1.
        getAnimator().speed = 0;

        // The target starts at the edge that she faces, on her own swimming line.
        m_Destination = transform.position;
        m_Destination.x = JudgeDirection() ? -9.5f : 9.5f;
    }



    
    public void setAnimatorEnable() {
        OpenTouchEvent();
        getAnimator().speed = 1;

        // Registers _ontouchdown in the first handler slot and fills the other three with the
        // base's OnEmpty and OnDoing.
        ChangToState(_ontouchdown, OnEmpty, OnEmpty, OnDoing);

        SwimFromPath();
    }
    
    public void Create(Vector3 p) {
        ToolManagerBase.Single.InitShowOneEffect(p, -5);

        // 初始位置
        p.z = transform.position.z;
        transform.position = p;
    }


    public override void OnUpdate()
    {
        SwimmingState();

        base.OnUpdate();
    }




    #region 游动

    void SwimFromPath() {

        m_isSwimming = true;

        getAnimator().Play("girl_yy");
    }

    /// <summary>
    /// Turns are tested against ±9.2 but the target is ±9.5, so she turns just before reaching the
    /// target. For example, at x = -9.3 the target becomes 9.5 and the scale x goes negative.
    /// </summary>
    void SwimmingState() {

        if (!m_isSwimming) {
            return;
        }

        Vector3 T = transform.position;

        // 判断目标点的位置，超出目标点的时候改变目标点的位置及游动方向
        if (T.x < -9.2f) {
            m_Destination.x = 9.5f;
            ChangedToDirection(-1);
        }
        else if (T.x > 9.2f){
            m_Destination.x = -9.5f;
            ChangedToDirection(1);
        }

        // MoveTowards with a step of Time.deltaTime moves her 1 unit per second on every axis, so
        // y and z also drift back toward the stored destination.
        transform.position = Vector3.MoveTowards(T, m_Destination, Time.deltaTime);
    }

    void ChangedToDirection(float d)
    {
        Vector3 s = transform.localScale;
        if (d >= 0)
        {
            s.x = Mathf.Abs(s.x);
        }
        else
        {
            s.x = -Mathf.Abs(s.x);
        }

        transform.localScale = s;
    }

    bool JudgeDirection() {
        return transform.localScale.x >= 0;
    }

    #endregion 游动


    /// <summary>
    /// Always returns false. The flag check makes taps during the flight do nothing.
    /// </summary>
    bool _ontouchdown(Vector3 T) {

        if (m_isSwimming) {
            m_isSwimming = false;

            StartCoroutine(WaitFor2ToScreen());
        }
        
        return false;

    }


    /// <summary>
    /// The flight is given 2 seconds, and the 3-second wait covers it plus one second. Then y snaps
    /// back to m_Destination.y so she resumes swimming on the same line.
    /// </summary>
    IEnumerator WaitFor2ToScreen()
    {
        getAnimator().Play("girl_haitun");

        mx_Flash.SetActive(true);

        BOSound.seven_xiaonvhai_qihaitun();

        yield return new WaitForSeconds(2);

        mx_Flash.SetActive(false);

        Hashtable h = iTween.Hash("path", m_Flypath, "time", 2);
        iTween.MoveTo(gameObject, h);

        BOSound.seven_xiaonvhai_feichu();

        yield return new WaitForSeconds(3);

        Vector3 q = transform.position;
        q.y = m_Destination.y;
        transform.position = q;

        EndFlyState();
        
    }

    void EndFlyState() {

        // 再次开启游动
        SwimFromPath();

        // The new target is taken from her facing after the flight. With scale x ≥ 0 and a target
        // of 9.5, the target becomes -9.5.
        if (JudgeDirection())
        {
            m_Destination.x = -Mathf.Abs(m_Destination.x);
        }
        else
        {
            m_Destination.x = Mathf.Abs(m_Destination.x);
        }
    }


}

/// <summary>
/// 第七关女孩的动画帧事件
/// </summary>
public class L7Girl_Anim : MonoBehaviour {

    /// <summary>
    /// Run by an animation event. The flag below keeps her silent while she is off screen.
    /// </summary>
    void AniSound_Swimming() {

        if (m_isInScreen) {
            BOSound.seven_xiaonvhai_daijiyouyong();
        }
    }

    /// <summary>
    /// Starts true. Unity's visibility callbacks keep it in step with a renderer on this same
    /// object.
    /// </summary>
    bool m_isInScreen = true;
    void OnBecameInvisible() {
        m_isInScreen = false;
    }
    void OnBecameVisible() {
        m_isInScreen = true;
    }
}
