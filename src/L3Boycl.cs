/*
 * Shows itself through Create and hides itself when its animation calls Anim_Cl_Complete, which
 * runs and then clears the stored callback, so it fires once per Create; two other animation
 * events play sounds.
 */
using UnityEngine;

public class L3Boycl : MonoBehaviour
{
    DelegateVFromV _mEventComplete;

    public void Create(DelegateVFromV func)
    {
        this._mEventComplete = func;
        gameObject.SetActive(true);
    }
    public bool IsExist()
    {
        return gameObject.activeSelf;
    }

    private void Anim_Cl_Complete()
    {
        gameObject.SetActive(false);
        if (this._mEventComplete != null)
        {
            this._mEventComplete();
        }
        this._mEventComplete = null;
    }

    private void ASound_HuabanShow()
    {
        BOSound.three_huaban_feichu();
    }

    private void ASound_Animing()
    {
        BOSound.three_huaban_chonglang();
    }
}
