/*
 * After the scene completes, a tap while the shell is in Shell_1 shows a random sprite with its
 * sound, plays Shell_2 and returns to Shell_1 two seconds later. From then on, OnUpdate also fires
 * the shared L6ParticleBeiKe burst every 15 seconds.
 */
using UnityEngine;

public class L6SeaShell : L6TouchBase {

    public SpriteRenderer m_shell;

    public Sprite[] m_shell_image;


    float m_Tupaopao;
    bool m_isTupaopao;

    public override void OnWhenCompleteScene()
    {
        this.getAnimator().enabled = true;
        m_isTupaopao = true;
        this.ChangToState(
            delegate(Vector3 T)
            {
                if (CanTouchTime() && this.getAnimator().IsAnimation("Shell_1"))
                {
                    setShellSpriteImage();
                    this.getAnimator().Play("Shell_2");
                    // The two-second delay, not an animation event, decides when the shell closes
                    // again.
                    Invoke("_off", 2.0f); 
                }
                return false;
            }, OnEmpty, OnEmpty, OnDoing);
    }


    void setShellSpriteImage()
    {
        // The index covers the whole sprite array, but sounds exist only for indices 0 to 3.
        // Sprites beyond the fourth appear without a sound.
        int index = Random.Range(0, m_shell_image.Length);
        switch (index)
        {
            case 0:
                BOSound.six_beike_zhenzhu();
                break;
            case 1:
                BOSound.six_beike_haidaochuan();
                break;
            case 2:
                BOSound.six_beike_UFO();
                break;
            case 3:
                BOSound.six_beike_san();
                break;
        }

        m_shell.sprite = m_shell_image[index];
    }
    

    void _off()
    {
        this.getAnimator().Play("Shell_1");
        
    }

    public override void OnUpdate()
    {
        base.OnUpdate();

        TuPaoPao();
    }

    void TuPaoPao()
    {
        if (!m_isTupaopao)
            return;
        // m_Tupaopao starts at zero, so the first burst fires once Time.time passes 15 seconds,
        // then every 15 seconds after that.
        if(Time.time - m_Tupaopao > 15.0f)
        {
            m_Tupaopao = Time.time;
            L6ParticleBeiKe.Single.Emit();
        }
    }
}
