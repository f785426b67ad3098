/*
 * When its intro effect ends, the seaweed replaces a placeholder object with the real one. The
 * sprites under four named child branches fade from transparent to opaque over 0.3 seconds with
 * iTween. The real object's animator stays frozen until the scene completes.
 */
using UnityEngine;
using System.Collections.Generic;

public class L6SeaWeed : L6TouchBase {

    public GameObject mx_Really;
    public GameObject mx_Into;

    protected override void MoveToCompleteShadow(float t = 0.4f)
    {
        OtherMoveToShadowAboutCollider2D(t);
    }

    public override void OnWhenCompleteScene()
    {
        this.mx_Really.GetComponent<Animator>().speed = 1;
    }
	protected override void OnCompleteFunction()
	{
        BoBeginning.Create(this.gameObject, _ReplaceObject);
	}

    void _ReplaceObject()
    {
        mx_Into.SetActive(false);
        mx_Really.SetActive(true);
        // Frozen here; OnWhenCompleteScene sets its speed back to 1.
        mx_Really.GetComponent<Animator>().speed = 0;
        string[] names = new string[] {
            "Coral grass2",
            "Coral grass3",
            "Coral grass4",
            "Coral grass5",
        };
        
        foreach(string n in names)
        {
            // Missing branches are skipped, and the true argument also collects sprites on
            // inactive children.
            Transform t = this.mx_Really.transform.FindChild(n);
            if(t != null)
            {
                var sr = t.GetComponentsInChildren<SpriteRenderer>(true);
                int i = sr.Length;
                while(i-- > 0)
                {
                    m_children.Add(sr[i]);
                }
            }
        }

        // Alpha is zeroed right away so no sprite shows at full opacity before iTween's first
        // update.
        updateColorAlpha(0);
        // iTween calls the onupdate method by name on this object, so the string must match
        // updateColorAlpha.
        var ht = iTween.Hash(
            "from", 0,
            "to", 1,
            "time", 0.3f,
            "onupdate", "updateColorAlpha"
            );
        iTween.ValueTo(this.gameObject, ht);
    }

    /// <summary>
    /// Filled once in _ReplaceObject; updateColorAlpha changes only the alpha of each entry and
    /// keeps its RGB.
    /// </summary>
    List<SpriteRenderer> m_children = new List<SpriteRenderer>();
    void updateColorAlpha(float t)
    {
        int i = m_children.Count;
        while(i-- > 0)
        {
            Color c = m_children[i].color;
            c.a = t;
            m_children[i].color = c;
        }
    }
}
