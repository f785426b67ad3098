/*
 * The boy who hides in the towers. Refresh puts him on stage idling with touch open, and his first
 * touch plays L8_boy_02 and ends the idle loop. He hides behind a pophead through _animRunaway and
 * L8TownerMain.HideTower. Each removed tower part calls JudgmentHasShow, which, once his pophead
 * is uncovered, plays the found animation and fires the show callback, then the completion
 * callback 5 s later. Manager is whichever instance ran Start last, and null before that.
 */
using UnityEngine;

public class L8_boy_main : SCTouchBaseDelegate
{
    private static L8_boy_main m_single = null;
    /// <summary>
    /// Idle clips, one picked at random while idling.
    /// </summary>
    private string[] m_freeState = new string[]{"L8_boy_06","L8_boy_07","L8_boy_08"};

    public static L8_boy_main Manager {
        get {
            return m_single;
        }
    }

    private Animator m_animator;
    private Vector3 m_sourcePosition;

    protected Vector3 SourcePosition {
        get {
            return m_sourcePosition;
        }
    }

    void Start ()
    {
        m_single = this;
        m_animator = GetComponent<Animator> ();
        m_sourcePosition = transform.position;
        CloseTouchEvent ();
        InitTouchEvent ();
    }

    /// <summary>
    /// Refresh The Boy animation; 
    /// </summary>
    public void Refresh ()
    {
        // Unlinking first restores him from any previous pophead before he is moved.
        UnLink ();
        Vector3 realpot = new Vector3 (2f, -2.5f, -10f);
        BOSound.eight_xiaohai_chuxian ();
        transform.position = realpot;
        m_begin = true;
        OpenTouchEvent ();
        ChangToState (_ontouch, OnEmpty, OnEmpty, OnDoing);
        EnterFree ();
    }

    private void Free ()
    {
        // A new idle clip starts once more than 8 s have passed: idling from t = 10 gives the next
        // clip just after t = 18; the integer Random.Range excludes its upper bound, so the index
        // is 0 to 2.
        if (Time.time - m_freeTime > 8) {
            m_freeTime = Time.time;
            m_animator.Play (m_freeState[Random.Range(0,m_freeState.Length)]);
        }
    }
    private float m_freeTime;
    public override void OnUpdate ()
    {
        base.OnUpdate ();
        // m_delegateUpdate is Free while idling and null otherwise.
        if (m_delegateUpdate != null) {
            m_delegateUpdate ();
        }
    }
    DelegateVFromV m_delegateUpdate;

    private void EnterFree ()
    {
        m_delegateUpdate = Free;
        m_animator.Play ("L8_boy_01");
        m_freeTime = Time.time;
    }

    private void ExitFree ()
    {
        m_delegateUpdate = null;
    }

    private bool m_begin;

    public bool IsRefresh ()
    {
        return m_begin;
    }

    private bool _ontouch (Vector3 T)
    {
        // Only the first touch after Refresh does anything; later touches return without effect.
        if (m_begin) {
            m_begin = false;
            m_animator.Play ("L8_boy_02");
            ExitFree ();
        }
        return false;
    }

    private SpriteRenderer[] m_boy_bodyparts;

    /// <summary>
    /// Sets alpha t on each child SpriteRenderer, found once and then cached.
    /// </summary>
    private void _onTransparent (float t)
    {
        if (m_boy_bodyparts == null) {
            m_boy_bodyparts = this.gameObject.GetComponentsInChildren<SpriteRenderer> ();
        }
        if (m_boy_bodyparts != null) {
            int c = m_boy_bodyparts.Length;
            while (c-- > 0) {
                SpriteRenderer sr = m_boy_bodyparts [c];
                Color sc = sr.color;
                sc.a = t;
                sr.color = sc;
            }
        }
    }

    private void _animRunaway ()
    {
        L8TownerMain.Current.HideTower (this, null);
    }

    private MonoBehaviour m_linkpophead;

    public void Link (MonoBehaviour t)
    {
        m_linkpophead = t;
    }

    private void UnLink ()
    {
        if (m_linkpophead != null) {
            m_linkpophead.SendMessage ("killLink");
        }
        m_linkpophead = null;
    }

    public void JudgmentHasShow ()
    {
        // Needs a linked pophead, or the cast is null and this throws; nothing happens until every
        // part over that pophead is hidden.
        if ((m_linkpophead as L8TownerPophead).IsAllHide ()) {
            if (Debug.isDebugBuild) {
                Debug.Log ("孩子出现了!");
            }
            if (m_onshowevent != null) {
                m_onshowevent ();
            }
            m_animator.Play ("L8_boy_03");
            // "state" is set to 0 or 1 with even odds; Ani_Event_CatchJing reads it back to choose
            // the sound.
            m_animator.SetFloat ("state", Random.value > 0.5 ? 1 : 0);
            Invoke ("WaitToComplete", 5f);
        }
    }

    private void WaitToComplete ()
    {
        if (m_oncompleteshow != null) {
            m_oncompleteshow ();
        }
    }

    DelegateVFromV m_onshowevent;
    DelegateVFromV m_oncompleteshow;

    /// <summary>
    /// Each set replaces the previous callback; L8ActionMain sets both on every tower cycle.
    /// </summary>
    public void setOnShowEvent (DelegateVFromV onshowevent)
    {
        m_onshowevent = onshowevent;
    }

    public void setOnCompleteEvent (DelegateVFromV oncomplete)
    {
        m_oncompleteshow = oncomplete;
    }

    void Ani_Event_CatchJing ()
    {
        float v = m_animator.GetFloat ("state");
        // A state of 0 picks Ani_Sound_Catch_Jump, and 1 picks Ani_Sound_Catch_Smile.
        if (v < 0.1f) {
            Ani_Sound_Catch_Jump ();
        } else {
            Ani_Sound_Catch_Smile ();
        }
    }

    void Ani_Sound_Huishou ()
    {
        BOSound.eight_xiaohai_huishou ();

    }
    void Ani_Sound_Smile ()
    {
        BOSound.eight_xiaohai_daijixiao ();
    }

    void Ani_Sound_Hide ()
    {
        BOSound.eight_xiaohai_duocan ();
    }

    void Ani_Sound_Catch_Jing ()
    {
        BOSound.eight_xiaohai_beizhuazhu ();
    }

    void Ani_Sound_Catch_Smile ()
    {
        BOSound.eight_xiaohai_beizhuazhuxiao ();
    }

    void Ani_Sound_Catch_Jump ()
    {
        BOSound.eight_xiaohai_benda ();
    }

    void Ani_Sound_Wuliao ()
    {
        BOSound.eight_xiaohai_wuliao ();
    }
}
