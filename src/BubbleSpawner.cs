/*
 * Runs the water basin once MSGCompletStage1 arrives. Each tap flips b_randomEffect. On the taps
 * that flip it back to true, a swimming fish jumps. Every other tap asks ToolManagerLevel2 to emit
 * bubbles once. FishClass wraps the fish's Animator and SpriteRenderer. Its jump shows the sprite,
 * plays the jump and splash sounds on a timer, then hides the sprite again.
 */
using UnityEngine;
using System.Collections;

public class BubbleSpawner : L2ToolBase {

    [System.Serializable]
    public class FishClass{
        public Animator m_fishanimator;
        public SpriteRenderer m_fishSprite;
        public void setFishAnimatorEnable()
        {
            show();
        }

        public bool IsFishState_Youdong()
        {
            return IsAnimation(m_fishanimator, "xiaoyu_youdong");
        }
        public void PlayFishState_Tiaoyue(MonoBehaviour mono)
        {
            // The coroutine is run on the passed MonoBehaviour because FishClass is a plain
            // serializable class and cannot start one itself.
            mono.StartCoroutine(PalyTiaoyue());
        }

        IEnumerator PalyTiaoyue()
        {
            m_fishSprite.enabled = true;
            m_fishanimator.Play("xiaoyu_tiaoyue");
            BOSound.two_shuipeng_yutiaoyue();

            // The splash sound follows the jump sound by 0.4 s, and the sprite is hidden 0.58 s
            // after that, about 0.98 s from the start.
            yield return new WaitForSeconds(0.4f);
            BOSound.two_shuipeng_yuluoshui();
            yield return new WaitForSeconds(0.58f);
            show();
        }
        void show()
        {
            m_fishSprite.enabled = false;
        }

    }
    public FishClass m_fishanimator;

    private bool b_randomEffect = true;

    void Awake()
    {
        InitTouchEvent();
    }

    void MSGCompletStage1()
    {
        m_fishanimator.setFishAnimatorEnable();
        ChangToState((Vector3 T) =>
        {
            // b_randomEffect starts true, so the first tap flips it to false and spawns bubbles;
            // the second tap flips it back and lets the fish jump if it is swimming.
            b_randomEffect = !b_randomEffect;
            bool b = false;
            if (b_randomEffect && 
                m_fishanimator.IsFishState_Youdong())
            {
                m_fishanimator.PlayFishState_Tiaoyue(this);
                b = true;
            }
            // A tap that does not start a jump, including one made while the fish is mid-jump,
            // emits bubbles instead.
            if (!b)
            {
                StartSpawn();
            }
            return false;

        },
                     new OnTouchEventCall(OnEmpty),
                     new OnTouchEventCall(OnEmpty),
                     new OnTouchOverCall(this.OnDoing));
    }

    void StartSpawn()
    {
        ToolManagerLevel2.getInstance().EmitOnce();
    }


}
