/*
 * The pirate ship and its flag and water animators wait until the scene completes. After that, a
 * tap plays the firing animation, sets smoke at 0.3 s and a spawn at 0.5 s, and plays the cannon
 * sound. The spawn choice steps through m_randomState in order.
 */
using UnityEngine;

public class L7Searover : L7TouchBase
{
    
    public Animator mx_Aniamtor;
    public Cla_Qizi mx_Qizi;
    public Cla_Water mx_Water;
    public Cla_Smoke mx_Smoke;
    


    Animator getAnimator()
    {
        return mx_Aniamtor;
    }


    void Start()
    {
        getAnimator().speed = 0;
    }



    /// <summary>
    /// Keeps the duration t and uses the collider-based shadow move.
    /// </summary>
    protected override void MoveToCompleteShadow(float t = 0.4f)
    {
        OtherMoveToShadowAboutCollider2D(t);
    }



    public override void OnWhenCompleteScene()
    {
        AnimatorEnable();

        ChangToState(_onClickEvent, OnEmpty, OnEmpty, OnDoing);
    }

    bool _onClickEvent(Vector3 T)
    {
        // The IsInvoking checks block a new shot until both delayed calls from the previous one
        // have run.
        if (CanTouchTime() && !IsInvoking("Smoking") && !IsInvoking("CreateEggOrCaidai"))
        {
            getAnimator().Play("A pirate boat_2");

            Invoke("Smoking", 0.3f);
            Invoke("CreateEggOrCaidai", 0.5f);

            BOSound.seven_haidaochuan_kaipao();
        }

        return false;
    }

    void Smoking() {
        mx_Smoke.OpenFire(this);
    }


    void AnimatorEnable() {

        getAnimator().speed = 1;

        mx_Qizi.setAnimatorEnable();
        mx_Water.setAnimatorEnable();
    }



    /// <summary>
    /// Read cyclically, one entry per shot: -1 forces an egg, 1 forces L7Caidai, and 0 picks at
    /// random.
    /// </summary>
    int[] m_randomState = new int[]{
        -1, 1, 0,
        -1, 1, 0,
        0,-1,-1,1,1,
        0,0,0,
    };
    int m_randomPoint = -1;
    void CreateEggOrCaidai()
    {
        bool b = true;

        // Starting from -1, the first shot reads index 0 (an egg), the second reads index 1
        // (L7Caidai), and the 15th wraps back to index 0.
        m_randomPoint = (m_randomPoint + 1) % m_randomState.Length;
        int state = m_randomState[m_randomPoint];

        if (state == -1)
        {
            b = true;
        }
        else if (state == 1)
        {
            b = false;
        }
        else if (Random.Range(100, 200) >= 150)
        {
            b = false;
        }


        if (b)
        {
            // The egg appears where the smoke was placed.
            Singleton<L7Egg>.Single.Create(mx_Smoke.getPosition(), null);
        }
        else
        {
            Singleton <L7Caidai>.Single.Create(200);
        }
    }



}


[System.Serializable]
public class Cla_Qizi {
    public Animator m_QiziAnimator;
    public SpriteRenderer m_QiziSprite;

    public void setAnimatorEnable()
    {
        m_QiziAnimator.enabled = true;
        m_QiziSprite.enabled = true;
    }
}
[System.Serializable]
public class Cla_Water {
    public Animator m_WaterAnimator;
    public SpriteRenderer m_WaterSprite;



    public void setAnimatorEnable()
    {
        m_WaterAnimator.enabled = true;
        m_WaterSprite.enabled = true;
    }
}

[System.Serializable]
public class Cla_Smoke {
    public Animator m_SmokeAnimator;
    public SpriteRenderer m_SmokeSprite;

    Transform m_Transform;

    int m_point = -1;
    protected Vector3[] m_Position = new Vector3[]{
        new Vector3(-0.38f, 0.62f),
        new Vector3(0.27f, 0.59f),
        new Vector3(0.92f, 0.62f),
    };

    public void OpenFire(MonoBehaviour g)
    {
        // Always index 0, so the smoke always sits at the first position.
        m_point = 0;

        Vector3 T = m_Position[m_point];
        // The stored positions have z = 0, so the smoke keeps its current depth.
        T.z = getTransform().position.z;
        getTransform().position = T;
        

        m_SmokeAnimator.Play("smoke");
    }


    Transform getTransform()
    {
        if (m_Transform == null)
        {
            m_Transform = m_SmokeAnimator.transform;
        }

        return m_Transform;
    }

    public Vector3 getPosition() {
        // Falls back to index 0 before any shot has been fired.
        return m_Position[m_point >= 0 ? m_point : 0];
    }
    
}
