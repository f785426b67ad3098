/*
 * After its intro effect, shows the boy and then the girl through chained callbacks. When both are
 * shown, it marks the scene complete, spawns one L6SmallFish per sprite nearby and destroys
 * itself.
 */
using UnityEngine;

public class L6TropicalFish : L6TouchBase {
    public L6Boy mBoyObject;
    public L6Girl mGirlObject;

    public Sprite[] m_fishs;

    public override void OnWhenCompleteScene()
    {
    }

    protected override void OnCompleteFunction()
    {
        BoBeginning.Create(this.gameObject, _ShowTheChildrensForBoy);
    }

    void _ShowTheChildrensForBoy()
    {
        mBoyObject.ShowMySelf(_ShowTheChildrensForGirl);
    }

    void _ShowTheChildrensForGirl()
    {
        mGirlObject.ShowMySelf(_ShowCompleteChildren);
    }

    void _ShowCompleteChildren()
    {
        if (Debug.isDebugBuild)
        {
            Debug.Log("L6 childrens is complete");
        }
        ToolManagerBase.Single.setIsCompleteScene();

        ToGenerateAgroupOfFish();
        Destroy(this.gameObject);
    }


    void ToGenerateAgroupOfFish()
    {
        foreach(Sprite s in m_fishs)
        {
            GameObject go = new GameObject(s.name);
            // The sprite is added before the collider because Unity sizes a new BoxCollider2D to
            // an existing sprite's bounds.
            var sr = go.AddComponent<SpriteRenderer>();
            sr.sprite = s;
            var box = go.AddComponent<BoxCollider2D>();
            box.isTrigger = true;
            go.AddComponent<L6SmallFish>();
            // Each fish is offset by up to one unit in any direction, z included.
            go.transform.position = transform.position + Random.insideUnitSphere;
        }
    }
}
