/*
 * From OnWhenCompleteScene on, each timed tap toggles the shared L4Rainning effect and fades the
 * cloud's grey tone toward 0.5 while raining or back to 1 when not.
 */
using UnityEngine;
using System.Collections;

public class L7Cloud : L7TouchBase {

	public SpriteRenderer m_render;

    public override void OnWhenCompleteScene()
    {
        ChangToState(_ontouchdown, OnEmpty, OnEmpty, OnDoing);
    }

    bool _ontouchdown(Vector3 T)
    {
        if (CanTouchTime())
        {
            if (false == Singleton<L4Rainning>.Single.IsRainning())
            {
                Singleton<L4Rainning>.Single.PlayRainning(transform);
                PlayCloudColor(0.5f);
            }
            else
            {
                Singleton<L4Rainning>.Single.StopRainning();
                PlayCloudColor(1f);
            }
        }
        return false;
    }

    void PlayCloudColor(float r)
    {
        // Started by name, so that stopping by name ends a fade that is still running.
        StopCoroutine("_wait_to_changedColor");
        StartCoroutine("_wait_to_changedColor", r);
    }

    IEnumerator _wait_to_changedColor(float A)
    {
        // The fade starts from the current red channel, so an interrupted fade continues from
        // wherever it stopped.
        float t = m_render.color.r;
        float mTime = Time.realtimeSinceStartup;

        float T = 0;
        float r = t;
        while (true)
        {
            T = (Time.realtimeSinceStartup - mTime) / 0.5f;
            // Linear over 0.5 real seconds; e.g. fading from 1 to 0.5, at 0.25 s T is 0.5 and r is
            // 0.75, written to all three colour channels.
            r = t + (A - t) * (T > 1 ? 1 : T);
            r = Mathf.Clamp(r, 0f, 1f);
            m_render.color = new Color(r, r, r);
            if (T >= 1) break;
            yield return new WaitForSeconds(0.016f);
        }
        yield return 0;
    }
}
