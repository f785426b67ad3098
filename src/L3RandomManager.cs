using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Scene singleton holding a fruit effect object; startFruitEffect shows it half a second after the
/// call and hides it 1.3 seconds later. Basket calls it after cycling its fruit.
/// </summary>
public class L3RandomManager : Singleton<L3RandomManager>
{
    public GameObject
        m_fruiteffect;

    bool
        mx_isRandomState;

    void Start()
    {
    }

    void OnDestroy()
    {
        // Frees assets no longer referenced once this manager is destroyed.
        Resources.UnloadUnusedAssets();
    }

    public void setRandomState()
    {
        mx_isRandomState = true;
    }

    void UpdateRandomState()
    {
        if (!mx_isRandomState)
        {
            return;
        }
    }

    public void startFruitEffect()
    {
        StartCoroutine(_startfruiteffect());
    }

    System.Collections.IEnumerator _startfruiteffect()
    {
        yield return new WaitForSeconds(0.5f);
        m_fruiteffect.SetActive(true);
        yield return new WaitForSeconds(1.3f);
        m_fruiteffect.SetActive(false);
    }
}
