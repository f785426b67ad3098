// Level 7, the island: the objects that its scripts read.
using UnityEngine;

public static partial class Scenes
{
    static void Level7()
    {
        MainCamera(true);
        var ship = Piece<L7Searover>("L7Searover", -4, 2, 3, 2);
        var sr = ship.GetComponent<L7Searover>();
        sr.mx_Aniamtor = Anim(ship, ("A pirate boat_1", 1, null, null), ("A pirate boat_2", 1, "A pirate boat_1", null));
        GameObject Part(string n) => Sprite(Obj(n, 5.5f, -4, -2.1f, ship), n);
        var flag = Part("qizi");
        sr.mx_Qizi = new Cla_Qizi { m_QiziAnimator = Anim(flag, ("wave", 1, null, null)), m_QiziSprite = flag.GetComponent<SpriteRenderer>() };
        var water = Part("ship_water");
        sr.mx_Water = new Cla_Water { m_WaterAnimator = Anim(water, ("water", 1, null, null)), m_WaterSprite = water.GetComponent<SpriteRenderer>() };
        foreach (var r in new[] { flag, water }) { r.GetComponent<Animator>().enabled = false; r.GetComponent<SpriteRenderer>().enabled = false; }
        var smoke = Part("ship_smoke");
        sr.mx_Smoke = new Cla_Smoke { m_SmokeAnimator = Anim(smoke, ("none", 1, null, null), ("smoke", 0.5f, "none", null)), m_SmokeSprite = smoke.GetComponent<SpriteRenderer>() };

        var cloud = Piece<L7Cloud>("L7Cloud", 0, 4, 2, 1);
        cloud.GetComponent<L7Cloud>().m_render = cloud.GetComponent<SpriteRenderer>();

        var palm = Piece<L7CoconutTree>("L7CoconutTree", 5.5f, 1, 2, 3);
        Anim(palm, ("Coconut tree_1", 1, null, null), ("Coconut tree_3", 1, "Coconut tree_1", null));
        palm.GetComponent<L7CoconutTree>().m_CoconutManager = new CoconutManager
        {
            m_coconut = new[] { Sprite(Obj("coconut0", 5.2f, -3, -2.1f, palm), "coconut"), Sprite(Obj("coconut1", 5.8f, -3, -2.1f, palm), "coconut") }
        };

        var crab = Piece<L7Crab>("L7Crab", -1, -4, 1, 0.7f);
        Anim(crab, ("Crab_1", 1, null, null), ("Crab_2", 1, null, null));

        var dolphin = Piece<L7Dolphin>("L7Dolphin", 2, -2, 1.5f, 1);
        var dp = dolphin.GetComponent<L7Dolphin>();
        dp.m_nowTool = Sprite(Obj("dolphin_tool", 5.5f, -4, -2.1f, dolphin), "dolphin_tool");
        dp.m_readlly = Obj("dolphin_water", 5.5f, -4, -2.1f, dolphin);
        var haitun = Sprite(Obj("haitun", 5.5f, -4, -2.1f, dp.m_readlly), "dolphin");
        Anim(haitun, ("haitun2", 1, null, null), ("haitun", 1.5f, "haitun2", new[] { (1.5f, "_animEndJump") }));
        haitun.AddComponent<L7HaiTun>();
        dp.m_readlly.SetActive(false);

        var island = Piece<L7Island>("L7Island", 4, -1.5f, 2, 1);
        var star = Piece<L7Starfish>("L7Starfish", -3, -3, 1, 1);
        Anim(star, ("Starfish_1", 1, null, null), ("Starfish_2", 1, "Starfish_1", null)).enabled = false;

        var girl = Box(Sprite(Obj("L7Girl", -8.5f, -2.5f, -1), "girl_swimming"), 1, 1.5f);
        var lg = girl.AddComponent<L7Girl>();
        lg.mx_GirlAnim = Anim(girl, ("girl_yy", 2, null, new[] { (1f, "AniSound_Swimming") }), ("girl_haitun", 2, null, null));
        girl.AddComponent<L7Girl_Anim>();
        lg.mx_Flash = Sprite(Obj("flash", -8.5f, -2.5f, -1.1f, girl), "flash").Inactive();
        lg.m_Flypath = new[] { Obj("fly0", -3, 3, -1).transform, Obj("fly1", 0, 4, -1).transform, Obj("fly2", 3, 3, -1).transform };
        var ring = Piece<L7SwimRing>("L7SwimRing", -5.5f, -1.5f, 1, 1);
        ring.GetComponent<L7SwimRing>().mx_L7Girl = lg;

        var boy = Box(Sprite(Obj("L7Boy", 0, -9, -1), "boy_surfing"), 1, 2);
        var lb = boy.AddComponent<L7Boy>();
        lb.mx_Animator = Anim(boy, ("L7_chonglan1", 1, "L7_chonglan2", null), ("L7_chonglan2", 1, null, null), ("jump", 1, "L7_chonglan2", null));
        lb.mx_Animator.AddTrigger("jump", "jump");
        var board = Piece<L7SurfBoard>("L7SurfBoard", 0, -1, 2, 0.8f);
        var sb = board.GetComponent<L7SurfBoard>();
        sb.mx_L7boy = lb;
        sb.mx_L7Girl = lg;
        var sea = Sprite(Obj("sea", 0, -3, 20), "sea");
        sb.mx_Sea = Anim(sea, ("sea", 3, null, new[] { (1f, "Ani_Sound_Wave") }));
        sea.AddComponent<L7_SeaWave>();
        sb.mx_yeziTree = Anim(Sprite(Obj("yezi", 6.5f, 2, 10), "palm_leaves"), ("sway", 2, null, null));

        var boat = Obj("L7Boat", 7, 3, 15);
        Anim(Sprite(Obj("boat_sail", 7, 3, 15, boat), "boat"), ("rock", 2, null, null));
        boat.AddComponent<L7Boat>();
        var egg = Obj("L7Egg").AddComponent<L7Egg>();
        egg.egg01 = Sprite(Obj("egg01", 0, 0, -4), "egg").Inactive();
        egg.egg02 = Sprite(Obj("egg02", 0, 0, -4), "egg_open").Inactive();
        var ribbons = Obj("L7Caidai", 0, 3).With<ParticleSystem>().AddComponent<L7Caidai>();
        ribbons.m_Effect = Prefab(() => Obj("fireworks").With<ParticleSystem>());
        var rain = Obj("L4Rainning", 0, 0, 195);
        rain.AddComponent<ParticleSystem>().emissionRate = 30;
        rain.AddComponent<L4Rainning>();

        Obj("ToolManagerLevel7").AddComponent<ToolManagerLevel7>().showToolList =
            new[] { ship, cloud, palm, crab, dolphin, island, star, ring, board };
    }
}
