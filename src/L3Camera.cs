/*
 * The camera tool: a touch requests a hand animation with getInterrupt as its query. The animation
 * event wakes the photo screen, and when that screen finishes it clears the flag.
 */
using UnityEngine;
using iTrace;

public class L3Camera : L3TouchBase
{

    bool _interrupt = true;

    public override void OnWhenCompleteScene()
    {
        ChangToState(_TouchBaseDown, OnEmpty, OnEmpty, OnDoing);
    }
    private bool _TouchBaseDown(Vector3 T)
    {
        if (CanTouchTime())
        {
            // getInterrupt reads this flag later, so it reports true from the touch until
            // MSGComplete runs.
            setInterrupt(true);
            ToolManagerLevel3.Manager().setHandleAnimtion(transform, getInterrupt);
        }
        return false;
    }

    void setInterrupt(bool _bool)
    {
        _interrupt = _bool;
    }
    bool getInterrupt()
    {
        return _interrupt;
    }


    void MSGAnimEvent()
    {
        L3TakePhotos.Instance().setCompleteFunction(MSGComplete);

        L3TakePhotos.Instance().Wakeup();

    }
 
    void MSGComplete()
    {
        setInterrupt(false);
    }
}
