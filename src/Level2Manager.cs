/*
 * Level 2 coordinator reached through the static manager(), which is set in Start. Tools call it
 * to forward actions to the BabyLevel2 on BabyObj and to trigger the tooth brush animator.
 * WakeUpEveryOne sends WakeUp to every object tagged Tool.
 */
using UnityEngine;

public class Level2Manager : MonoBehaviour
{
    static private Level2Manager m;
    public GameObject BabyObj;
    public GameObject TeethBrush;
    BabyLevel2 Baby;

    float time = 0;
    bool wakeUp = false;

    void Start()
    {
        Baby = BabyObj.GetComponent<BabyLevel2>();
        // Until Start runs, manager() does not return this instance.
        m = this.GetComponent<Level2Manager>();
    }

    void Update()
    {
        if (wakeUp && (Time.time - time) > 7.0f)
        {
            time = Time.time;
        }
    }

    static public Level2Manager manager()
    {
        return m;
    }

    public void WakeUpEveryOne()
    {
        GameObject[] tools = GameObject.FindGameObjectsWithTag("Tool");
        for (int i = 0; i < tools.Length; i++)
        {
            
            // DontRequireReceiver skips, without error, tagged objects that have no WakeUp method.
            tools[i].SendMessage("WakeUp",SendMessageOptions.DontRequireReceiver);
        }
    }


    public void NoTouching() { }

    public void BabyBrushTeeth()
    {
        Baby.BrushTeeth();
    }

    public void BabyCompleteBrushTeeth()
    {
        Baby.CompleteBrushTeeth();
    }

    public bool BabyComb(Transform t)
    {
        return Baby.BabyComb(t);
    }

    public bool BabyWashFace(Transform t)
    {
        return Baby.WashFace(t);
    }

    public void BabySnotty()
    {
        Baby.Snotty();
    }

    public void BabySnottying()
    {
        Baby.Snottying();
    }

    public void TeethBrushStartBrush()
    {
        TeethBrush.GetComponent<Animator>().SetTrigger("Brush");
    }

    public void WakeUp()
    {
        wakeUp = true;
    }

    public bool IsBobyIdeState()
    {
        return Baby.IsIdeState();
    }

}
