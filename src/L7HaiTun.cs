/*
 * Click plays the "haitun" jump unless it is already playing. The jump's end event moves the
 * parent 2.56 units left, with a splash sound only while the parent is right of the camera's left
 * edge. Once the parent is past x = -20, it jumps back to its starting x and plays "haitun2".
 */
using UnityEngine;

public class L7HaiTun : MonoBehaviour {

    Transform m_parent;

    Animator mAnimator;

    /// <summary>
    /// -100 marks the camera edge as not yet computed.
    /// </summary>
    float m_BoardLeft = -100;

    void Start()
    {
        m_parent = transform.parent;

        mAnimator = GetComponent<Animator>();

        m_reset_X = m_parent.position.x;
    }

    float m_reset_X;

    public void OnClick() {

        if (!BoTouchBase.IsAnimation(mAnimator, "haitun"))
        {
            mAnimator.Play("haitun");
        }
        
    }

    void _animEndJump()
    {
        if (m_parent.position.x > getBoardLeftFromCamera())
        {
            BOSound.seven_haitun_luoshui();
        }
        


        // 左移
        m_parent.position -= Vector3.right * 2.56f;

        // 移动到屏幕外时重新放置
        if (m_parent.position.x < -20)
        {
            Refresh();
            
        }
    }


    void Refresh() {

        // 闪回初始位置
        Vector3 T = m_parent.position;
        T.x = m_reset_X;
        m_parent.position = T;

        mAnimator.Play("haitun2");



    }

    float getBoardLeftFromCamera()
    {
        if (m_BoardLeft <= -100)
        {
            // An orthographic view is aspect × size wide on each side of centre. For example,
            // aspect 1.5 and size 5 give -7.5.
            m_BoardLeft = -(Camera.main.aspect * Camera.main.orthographicSize);
        }

        return m_BoardLeft;
    }
}
