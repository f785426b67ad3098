// Level 4, the countryside train: the objects that its scripts read.
using UnityEngine;

public static partial class Scenes
{
    /// <summary>
    /// Every cloud uses the "cloud" sprite, a 2 by 1 box and an L4CloudClick, with 190 as Obj's
    /// third number.
    /// </summary>
    static GameObject L4Cloud(string name, float x, float y, GameObject parent = null) =>
        Box(Sprite(Obj(name, x, y, 190, parent), "cloud"), 2, 1).With<L4CloudClick>();

    static GameObject Tree<T>(string name, float x, float y, L4TreeOpenFlower.E_FruitType fruit, GameObject model) where T : L4TreeOpenFlower
    {
        // Trees are 1.5 by 2.5 pieces, and their Idle animator is disabled.
        var tree = Piece<L4Tree>(name, x, y, 1.5f, 2.5f);
        Anim(tree, ("Idle", 1, null, null)).enabled = false;
        // The _real object and its crown children are placed around Piece's start corner (5.5,
        // -4), not at the tree's spot.
        var real = Obj(name + "_real", 5.5f, -4, -2.1f, tree);
        Anim(real, ("Shake", 1, null, null), ("Shake_1", 0.8f, null, null));
        var crown = Obj("shu_01", 5.5f, -3.5f, -2.1f, real);
        Obj("guanmu_1", 5.2f, -3.3f, -2.1f, crown);
        Obj("shuiguo_1", 5.8f, -3.6f, -2.1f, crown);
        // The open component goes on the _real object, not on the tree piece. It gets the shared
        // model, fruit0 to fruit3 and its fruit type.
        var open = real.AddComponent<T>();
        open.mx_Model = model;
        open.mx_Sprite = Blanks("fruit", 4);
        open.mx_Fruit = fruit;
        return tree;
    }

    static void Level4()
    {
        MainCamera(true);
        // One flower model prefab is shared by all three trees and, at 312, by the shrub.
        var flowerModel = Prefab(() =>
        {
            var f = Sprite(Obj("flower"), "blossom");
            Anim(f, ("FlowerFruit0", 1, null, null), ("FlowerFruit1", 3, null, null));
            return f;
        });
        var apple = Tree<L4TreeAppleOpenFlower>("L4Tree_apple", -5.5f, 1, L4TreeOpenFlower.E_FruitType.Apple, flowerModel);
        var orange = Tree<L4TreeOrangeOpenFlower>("L4Tree_orange", -3, 1.5f, L4TreeOpenFlower.E_FruitType.Orange, flowerModel);
        var bear = Tree<L4TreeBearOpenFlower>("L4Tree_bear", -1, 1.5f, L4TreeOpenFlower.E_FruitType.Pear, flowerModel);

        var shrub = Piece<L4Shrub>("L4Shrub", 3, -0.2f);
        Anim(shrub, ("Idle", 1, null, null)).enabled = false;
        var shrubReal = Obj("shrub_real", 5.5f, -4, -2.1f, shrub);
        Anim(shrubReal, ("dong2", 1, null, null), ("dong1", 0.8f, null, null));
        var leaves = Obj("guanmu_010", 5.5f, -4, -2.1f, shrubReal);
        Obj("guanmu_a", 5.3f, -3.8f, -2.1f, leaves);
        Obj("guanmu_b", 5.7f, -3.8f, -2.1f, leaves);
        // Like the trees, the open component sits on the inner object, with shrub_flower0 and
        // shrub_flower1.
        var so = shrubReal.AddComponent<L4TreeShrubOpenFlower>();
        so.mx_Model = flowerModel;
        so.mx_Sprite = Blanks("shrub_flower", 2);

        var flowers = new GameObject[2];
        for (int i = 0; i < 2; i++)
        {
            // Flowers go at x -6 and -4.5, 1 by 1, each with a bud and a flower that starts
            // inactive.
            var f = flowers[i] = Piece<L4Flower>("L4Flower" + i, -6 + 1.5f * i, -3.5f, 1, 1);
            Anim(f, ("Idle", 1, null, null)).enabled = false;
            f.GetComponent<L4Flower>().mAvatar = Sprite(Obj("avatar", 5.5f, -4, -2.1f, f), "flower_bud");
            f.GetComponent<L4Flower>().mReallyFlower = Sprite(Obj("really", 5.5f, -4, -2.1f, f), "flower").Inactive();
        }

        var clouds = Piece<L4Clouds>("L4Clouds", 0, 3.5f, 2, 1);
        var cl = clouds.GetComponent<L4Clouds>();
        // Two small clouds are children of the clouds piece, at (3.5, -3.5) and (7.5, -4).
        cl.mx_Cloud = new[] { L4Cloud("small_cloud0", 3.5f, -3.5f, clouds), L4Cloud("small_cloud1", 7.5f, -4, clouds) };
        // Both small clouds are deactivated after the array is filled.
        foreach (var c in cl.mx_Cloud) c.SetActive(false);
        var cloudPrefab = Prefab(() => L4Cloud("cloud", 0, 3.5f));
        // The same prefab is also the only entry of L4CloundManager at 360.
        cl.m_replace = cloudPrefab;

        var rainbow = Piece<L4Rainbow>("L4Rainbow", 4, 2.5f, 2, 1);
        var rb = rainbow.GetComponent<L4Rainbow>();
        // These fields are filled through Set by name, not by direct assignment.
        Set(rb, "_mSprite", Sprite(Obj("rainbow_arc", 5.5f, -4, -2.1f, rainbow), "rainbow").GetComponent<SpriteRenderer>());
        var mask = Sprite(Obj("rainbow_mask", 5.5f, -4, -2.2f, rainbow), "rainbow_mask").GetComponent<SpriteRenderer>();
        mask.enabled = false;
        Set(rb, "mx_maskBackGround", mask);
        // The left and right markers are 2 apart in x, on y -4.
        rb.mx_left = Obj("left", 4.5f, -4, 0, rainbow).transform;
        rb.mx_right = Obj("right", 6.5f, -4, 0, rainbow).transform;

        var head = Piece<L4TrainHead>("L4TrainHead", 1.5f, -2.5f);
        var train = Piece<L4Train>("L4Train", 2.5f, -2, 3, 1.5f);
        Sprite(Obj("train_placeholder", 5.5f, -4, -2.1f, train), "train_placeholder");
        // moiv lasts 4 and has no next state; moiv1 and dong2 each return to moiv.
        var ta = Anim(train, ("moiv", 4, null, null), ("moiv1", 1, "moiv", null), ("dong2", 1, "moiv", null));
        ta.enabled = false;
        var lt = train.GetComponent<L4Train>();
        lt.mTrainHead = head.GetComponent<L4TrainHead>();
        lt.mReallyTrain = Prefab(() =>
        {
            var t = Sprite(Obj("train"), "train");
            // run lasts 6 and fires AnimEventWhistle at 5.
            Anim(t, ("run", 6, null, new[] { (5f, "AnimEventWhistle") }));
            t.AddComponent<L4TrainAnim>().mFog = Prefab(() => Sprite(Obj("fog"), "fog"));
            // Builds a chain of six nested objects, each a child of the one before. Only the
            // deepest, FX3, gets the ParticleSystem, which is started during the prefab's
            // construction.
            var fx = Obj("hc_chelun_03_zheng che", 0, 0, 0, t);
            foreach (string n in new[] { "hc_chelun_01_chetou", "hc_chetou", "yan cong", "FX3" }) fx = Obj(n, 0, 0, 0, fx);
            fx.AddComponent<ParticleSystem>().Play();
            return t;
        });
        // Both children start at x -9, the girl 1.8 below the boy. Each act becomes a state of
        // length 2 that fires its event at 1.
        lt.boyObject = Child<L4Boy, L4BoyAnimation>("L4Boy", -9, -1.2f, "AnimBoySweet", ("L4_boy5", "Ani_ClickBengDa"), ("L4_boy7", "Ani_CiSmile"), ("L4_boy8", "Ani_BengDaSmile"));
        lt.girlObject = Child<L4Girl, L4GirlAnimation>("L4Girl", -9, -3, "AnimGirlSweet", ("L4_girl5", "Ani_TouSmile"), ("L4_girl6", "Ani_EESmile"), ("L4_girl7", "Ani_TouSmile"));

        Obj("L4CloundManager").AddComponent<L4CloundManager>().mx_Clouds = new[] { cloudPrefab };
        var rain = Obj("L4Rainning", 0, 0, 195);
        // Rain emits 30 particles per second.
        rain.AddComponent<ParticleSystem>().emissionRate = 30;
        rain.AddComponent<L4Rainning>();
        var layers = Obj("L4LayerMove").AddComponent<L4LayerMove>();
        // Scrolls the hills, the fence and the six ground pieces (three trees, the shrub and two
        // flowers); the clouds, rainbow and train are not in this list.
        layers.mFuture = new[] { Sprite(Obj("hills", 0, -1, 200), "hills").transform, Sprite(Obj("fence", 0, -3, 100), "fence").transform,
            apple.transform, orange.transform, bear.transform, shrub.transform, flowers[0].transform, flowers[1].transform };
        layers.mCloud = new[] { Sprite(Obj("sky_clouds", 0, 4, 210), "sky_clouds").transform };
        // A root object at (6, 4.5) with one bird prefab, whose two states have no next state.
        Obj("L4RandomObject", 6, 4.5f).AddComponent<L4RandomObject>().mx_RandomObject = new[] { Prefab(() =>
        {
            var bird = Box(Sprite(Obj("L4Bird", 0, 0, -1), "bird"), 1, 0.6f).With<L4Bird>();
            Anim(bird, ("bird", 1, null, null), ("bird_1", 1, null, null));
            return bird;
        }) };

        var tools = Obj("ToolManagerLevel4").AddComponent<ToolManagerLevel4>();
        // Ten pieces, in this order.
        tools.showToolList = new[] { apple, orange, bear, shrub, flowers[0], flowers[1], clouds, rainbow, head, train };
        // Prefab returns the object, and the ParticleSystem on it is what Set stores.
        Set(tools, "pSweetParticle", Prefab(() => Obj("sweets").With<ParticleSystem>().With<Renderer>()).GetComponent<ParticleSystem>());
        Set(tools, "mx_pSweetDown", Prefab(() => Obj("sweets_down").With<ParticleSystem>().With<Renderer>()).GetComponent<ParticleSystem>());
        // Two new materials.
        Set(tools, "pSweetMaterial", new[] { new Material(), new Material() });
        tools.m_smallflowereffect = Prefab(() => Box(Sprite(Obj("small_flower"), "small_flower"), 0.5f, 0.5f).With<Rigidbody2D>());
        // The point where falling sweets start, at (0, 5).
        tools.mg_SweetDownPos = Obj("SweetDownPos", 0, 5).transform;
    }

    /// <summary>A child of level 4: the sweet event on the run, then the idle acts (clip, event).</summary>
    static GameObject Child<T, TAnim>(string name, float x, float y, string sweet, params (string clip, string e)[] acts)
        where T : L4TwoBabyActive where TAnim : BoyAndGirlAnimation
    {
        var g = Box(Sprite(Obj(name, x, y), name), 1, 2);
        // run lasts 2, fires the sweet event at 0.5 and returns to idle; hidden and idle have no
        // next state.
        var a = Anim(g, ("hidden", 1, null, null), ("idle", 1, null, null), ("run", 2, "idle", new[] { (0.5f, sweet) }));
        // Each act is a state of 2 that returns to idle and fires its event at 1.
        foreach (var act in acts) a.AddState(act.clip, 2, "idle", (1f, act.e));
        a.enabled = false;
        // TAnim is added before T.
        g.AddComponent<TAnim>();
        g.AddComponent<T>();
        return g;
    }
}
