/*
 * Relays taps on the shark. On Start it stores itself in a static field and routes each tap to the
 * delegate set through setDelegate. With no delegate it returns false. L6TreasureBox sets that
 * delegate.
 */
using UnityEngine;

public class L6Shark : SCTouchBaseDelegate {

    static L6Shark _singleton = null;
    DelegateBFrom3D m_delegate;
	// Use this for initialization
	void Start () {
        Manager(this);
        this.ChangToState(_ontouch, OnEmpty, OnEmpty, OnDoing);
	}

    bool _ontouch(Vector3 T)
    {
        if(m_delegate != null)
        {
            return m_delegate(T);
        }
        return false;
    }


    public static L6Shark Manager()
    {
        return _singleton;
    }

    static void Manager(L6Shark t)
    {
        _singleton = t;
    }

    public  void setDelegate(DelegateBFrom3D dothing)
    {
        m_delegate = dothing;
    }
}
