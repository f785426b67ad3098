/*
 * While IsnotPayment is true, touching the island shows a lock and releasing the touch hides it.
 * The lock is created once from SCUtil.get("Lock"), parented to the island and reused after that.
 * Touches still go on to the base handlers.
 */
using UnityEngine;

public class L7Island : L7TouchBase
{
    
    public override void OnWhenCompleteScene()
    {
        
    }

    GameObject mIapLock;
    public override bool OnTouchDown(Vector3 T)
    {
        if (IsnotPayment())
        {
            if (mIapLock == null)
            {
                mIapLock = SCUtil.get("Lock");
                mIapLock.transform.parent = transform;
                // Centred on the island and offset -5 on local z.
                mIapLock.transform.localPosition = new Vector3(0, 0, -5);

                
                    
                Resources.UnloadUnusedAssets();
            }

            mIapLock.SetActive(true);
        }

        return base.OnTouchDown(T);
    }

    protected override void OnTouchBaseUp(Vector3 T)
    {
        if (IsnotPayment())
            if (mIapLock != null)
        {
                mIapLock.SetActive(false);
            }


        base.OnTouchBaseUp(T);
    }
}
