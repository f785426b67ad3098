/*
 * FadeTo adds this component to g and moves the SpriteRenderer's alpha linearly from `from` to
 * `to` over 0.5 s with iTween. After the fade, the whole GameObject g is destroyed.
 */
using UnityEngine;
using System.Collections;

public class L7Utils : MonoBehaviour
{

    SpriteRenderer m_render;

    public static void FadeTo(GameObject g, float from = 1, float to = 0, float delay = 0)
    {
        L7Utils l = g.AddComponent<L7Utils>();
        l.m_render = g.GetComponent<SpriteRenderer>();

        // Sets the starting alpha at once, so a delayed fade does not first show the old alpha.
        l._onupdate(from);


        Hashtable h = iTween.Hash("time", .5f, "from", from, "to", to,
            "onupdate", "_onupdate",
            "oncomplete", "_oncomplete",
            "easetype", iTween.EaseType.linear,
            "delay", delay);
        iTween.ValueTo(g, h);
    }

    void _onupdate(float alpha)
    {
        Color c = m_render.color;
        c.a = alpha;
        m_render.color = c;
    }

    void _oncomplete()
    {
        Destroy(gameObject);
    }
}
