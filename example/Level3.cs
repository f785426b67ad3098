// Level 3, the suitcase: the objects that its scripts read.
using UnityEngine;

public static partial class Scenes
{
    /// <summary>
    /// Returns n sprites named name0 to name(n-1); Blanks("fruit", 3) gives fruit0, fruit1 and
    /// fruit2. An n of 0 gives an empty array, and a negative n throws when the array is created.
    /// </summary>
    static Sprite[] Blanks(string name, int n)
    {
        var s = new Sprite[n];
        for (int i = 0; i < n; i++) s[i] = UnityEngine.Sprite.Blank(name + i);
        return s;
    }

    static void Level3()
    {
        MainCamera();
        // The suitcase is 3 by 2, and its single hop state of 1.5 starts with its animator
        // disabled.
        var suitcase = Piece<SuitCase>("SuitCase", 0, -1, 3, 2);
        Anim(suitcase, ("hop", 1.5f, null, null)).enabled = false;

        // Built by hand with Piece's start spot (5.5, -4, -2) and size 1.5, but with no sprite on
        // the root. Its image is the boy_look child.
        var ornament = Box(Obj("Ornament", 5.5f, -4, -2), 1.5f, 1.5f).Inactive();
        var orn = ornament.AddComponent<Ornament>();
        orn.Shadow = Sprite(Obj("OrnamentShadow", -5, 3, 0.5f), "ornament_shadow").Inactive();
        Sprite(Obj("boy_look", 5.5f, -4, -2.1f, ornament), "boy_look0");
        // The look list starts at boy_look0, the sprite already shown at 204.
        orn.mboyLooks = Blanks("boy_look", 3);
        // The slide line is a root object far below, at (0, -8).
        orn.boxSlideLine = Sprite(Obj("boxSlideLine", 0, -8), "box_line");

        var basket = Piece<Basket>("Basket", -2, 2);
        Anim(basket, ("IDE", 1, null, null), ("L3_sglz_sg0", 1, "IDE", null), ("L3_sglz_2", 1, "IDE", null)).enabled = false;
        var fruit = Sprite(Obj("fruit", 5.5f, -4, -2.1f, basket), "fruit0");
        // One fruit renderer, with fruit0 to fruit2 as its dresses; fruit0 matches the sprite
        // shown at 210.
        basket.GetComponent<Basket>().m_Fruit = new Basket.EventDressFruit { m_mFruit = new[] { fruit.GetComponent<SpriteRenderer>() }, m_Dress = Blanks("fruit", 3) };

        var dessert = Piece<Dessert>("Dessert", 2, 2);
        dessert.AddComponent<L3DessertEvent>();
        var da = Anim(dessert, ("IDE", 1, null, null));
        da.AddState("state1", 1, "IDE", (0.3f, "AniSound_LeftRightShake"));
        // States 2 to 4 each last 3 and fire the fall sound at 0.5.
        foreach (string s in new[] { "state2", "state3", "state4" }) da.AddState(s, 3, "IDE", (0.5f, "AniSound_Fooldown"));
        Triggers(da, "IDE", 1, "state1", "state2", "state3", "state4");
        // The four states are set up first, then the animator is disabled.
        da.enabled = false;

        var drinks = Piece<Drinks>("Drinks", 5, 3);
        drinks.AddComponent<L3DrinkAnimEvent>();
        // drink lasts 4, with sounds at 0.5 and 2, then returns to New State.
        var dra = Anim(drinks, ("New State", 1, null, null), ("drink", 4, "New State", new[] { (0.5f, "AniSound_down"), (2f, "AniSound_drink") }));
        dra.AddTrigger("drink", "drink");
        dra.enabled = false;
        // man_body is a root object at (-6.5, -1), not a child of the drinks piece.
        var body = Sprite(Obj("man_body", -6.5f, -1, 0), "clothes0");
        drinks.GetComponent<Drinks>().m_Man = new[] { new Drinks.EventDressUp { mBody = body.GetComponent<SpriteRenderer>(), mClothes = Blanks("clothes", 3) } };

        var hat = Piece<Hat>("Hat", -5, 0);
        // Each piece is handed its own renderer, through a field named mx_Sunglasses on both
        // types.
        hat.GetComponent<Hat>().mx_Sunglasses = hat.GetComponent<SpriteRenderer>();
        hat.GetComponent<Hat>().mx_ChangedSprites = Blanks("hat", 3);
        var glasses = Piece<Sunglasses>("Sunglasses", 5, 0);
        glasses.GetComponent<Sunglasses>().mx_Sunglasses = glasses.GetComponent<SpriteRenderer>();
        glasses.GetComponent<Sunglasses>().mx_ChangedSprites = Blanks("sunglasses", 3);

        var skate = Piece<Skate>("Skate", -3, -3.5f);
        var skater = Sprite(Obj("L3Boycl", 0, 0, -10), "boy_skating");
        // cl lasts 3, with events at 0.1, 1 and 3, the last one at its end.
        Anim(skater, ("cl", 3, null, new[] { (0.1f, "ASound_HuabanShow"), (1f, "ASound_Animing"), (3f, "Anim_Cl_Complete") }));
        skate.GetComponent<Skate>().mx_BoyAnimation = skater.AddComponent<L3Boycl>();
        // Deactivated only after its L3Boycl has been handed to the skate.
        skater.SetActive(false);

        var camera = Piece<L3Camera>("L3Camera", 3, -3.5f);
        // The viewer has no sprite of its own; its photo child sits just past it at -11.1.
        var viewer = Box(Obj("L3TakePhotos", 0, 0, -11), 4, 3);
        // The take state lasts 0.5, then returns to the idle state.
        Anim(viewer, ("L3TakePhotos@Idle", 1, null, null), ("L3TakePhotos", 0.5f, "L3TakePhotos@Idle", null));
        var photos = viewer.AddComponent<L3TakePhotos>();
        photos.m_sprites = Blanks("photo", 3);
        photos.m_Photo = Sprite(Obj("Photo", 0, 0, -11.1f, viewer), "photo").GetComponent<SpriteRenderer>();

        var random = Obj("L3RandomManager").AddComponent<L3RandomManager>();
        random.m_fruiteffect = Sprite(Obj("FruitEffect", 0, -1.5f, -12), "fruit_effect").Inactive();

        var tools = Obj("ToolManagerLevel3").AddComponent<ToolManagerLevel3>();
        tools.showToolList = new[] { suitcase, ornament, basket, dessert, drinks, hat, glasses, skate, camera };
        var mask = Sprite(Obj("MaskLayer", 0, 0, -9), "mask").GetComponent<SpriteRenderer>();
        // The mask object stays active, but its renderer starts disabled, so it is not drawn.
        mask.enabled = false;
        tools.mEventCenter = new ToolManagerLevel3.EventCenter { m_MaskLayer = mask };
        tools.m_shakeObject = Prefab(() =>
        {
            var shake = Obj("ShakeSystem").With<L3ShakeSystem>();
            Obj("part", 0, 0, 0, shake);
            // ring fires AnimComplete at 1, its full length.
            Anim(shake, ("ring", 1, null, new[] { (1f, "AnimComplete") }));
            return shake;
        });
    }
}
