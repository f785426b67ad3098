// Level 8, the sand castle: the objects that its scripts read.
using UnityEngine;

public static partial class Scenes
{
    static GameObject Tower(string name, float x, params (string pop, string[] parts)[] popheads)
    {
        var tower = Obj(name, x, 0);
        var shapes = new System.Collections.Generic.Dictionary<string, GameObject>();
        foreach (var (n, y) in new[] { ("shape_top", 1f), ("shape_mid", 0f), ("shape_base", -1f) })
            shapes[n] = Sprite(Obj(n, x, y, -1, tower), name + "_" + n);
        var bear = shapes["shape_base"].AddComponent<L8TownerBearWeight>();
        bear.m_Weight = new[] { shapes["shape_mid"].transform, shapes["shape_top"].transform };
        bear.m_DistanceS = 2;
        bear.m_DistanceD = 1;
        for (int i = 0; i < popheads.Length; i++)
        {
            var pop = Obj("pophead" + i, x, -i, 0, tower).AddComponent<L8TownerPophead>();
            pop.m_popEvent = popheads[i].pop;
            pop.m_towerparts = System.Array.ConvertAll(popheads[i].parts, p => shapes[p].transform);
        }
        tower.AddComponent<L8TownerMain>();
        return tower;
    }

    static void Level8()
    {
        MainCamera();
        GameObject Part<T>(string name, float x, float y) where T : L8TouchBase => Piece<T>(name, x, y, 1.2f, 1.2f);
        var parts = new[] {
            Part<L8CircularCone1>("L8CircularCone1", -1.5f, 1), Part<L8CircularCone2>("L8CircularCone2", 1.5f, 1),
            Part<L8Cylinder1>("L8Cylinder1", -1.5f, -0.5f), Part<L8Cylinder2>("L8Cylinder2", 1.5f, -0.5f),
            Part<L8LadderShaped>("L8LadderShaped", 0, -2), Part<L8Rectangular1>("L8Rectangular1", -3, -2),
            Part<L8Rectangular2>("L8Rectangular2", 3, -2) };
        var pile = Piece<L8SandPile>("L8SandPile", -5.5f, -3, 2, 1.5f);
        pile.GetComponent<L8SandPile>().m_Curve = new AnimationCurve(new Keyframe(0, 0), new Keyframe(0.5f, 1), new Keyframe(1, 0));
        var shovel = Part<L8Shovel>("L8Shovel", -6, 0);
        var barrel = Part<L8Barrel>("L8Barrel", 6.3f, 1);
        var flag = Part<L8Flag>("L8Flag", 0, 2.5f);

        var sea = Sprite(Obj("L8Sea", 0, 3.5f, 20), "sea").AddComponent<L8Sea>();
        sea.mx_SeaAnimator = Anim(sea.gameObject, ("still", 1, null, null), ("Sea", 3, null, new[] { (1f, "Ani_WaveSound") }));
        flag.GetComponent<L8Flag>().m_SeaScript = sea;

        var boat = Obj("L8Boat", -6, 4, 15);
        Anim(Sprite(Obj("boat_body", -6, 4, 15, boat), "boat"), ("rock", 2, null, null));
        boat.AddComponent<L8Boat>();
        Path("L8BoatPath", new Vector3(-6, 4, 15), new Vector3(6, 4.2f, 15));

        var make = Sprite(Obj("L8Make", 18.5f, 1.1f, -2), "sand_smoke");
        var ma = Anim(make, ("idle", 1, null, null), ("L8_smoke@smoke", 2, "idle", new[] { (1f, "AnimChanged"), (2f, "AnimMSG") }));
        ma.AddTrigger("run", "L8_smoke@smoke");
        make.AddComponent<L8Make>();

        Tower("Towner1", 20, ("_popEvent01", new[] { "shape_top", "shape_mid" }), ("_popEvent2_1", new[] { "shape_base" }));
        Tower("Towner2", 30, ("_popEvent02", new[] { "shape_mid", "shape_base" }));

        var boy = Box(Sprite(Obj("L8_boy", 0, -9, -10), "boy"), 1, 1.5f);
        Anim(boy, ("hidden", 1, null, null), ("L8_boy_01", 2, null, new[] { (1f, "Ani_Sound_Smile") }),
            ("L8_boy_04", 1, null, null), ("L8_boy_05", 1, null, null),
            ("L8_boy_02", 0.6f, "L8_boy_04", new[] { (0.1f, "Ani_Sound_Hide"), (0.5f, "_animRunaway") }),
            ("L8_boy_03", 2, "L8_boy_05", new[] { (0.3f, "Ani_Sound_Catch_Jing"), (1f, "Ani_Event_CatchJing") }),
            ("L8_boy_06", 2, "L8_boy_01", new[] { (0.5f, "Ani_Sound_Huishou") }),
            ("L8_boy_07", 2, "L8_boy_01", new[] { (0.5f, "Ani_Sound_Wuliao") }),
            ("L8_boy_08", 2, "L8_boy_01", new[] { (0.5f, "Ani_Sound_Smile") }));
        boy.AddComponent<L8_boy_main>();
        var smoke = Sprite(Obj("L8_smoke_effect", 0, -20, -10), "smoke");
        Anim(smoke, ("none", 1, null, null), ("L8_smoke_effect", 0.5f, "none", null));
        smoke.AddComponent<L8_smoke_effect>();

        Obj("ToolManagerLevel8").AddComponent<ToolManagerLevel8>().showToolList =
            new[] { parts[0], parts[1], parts[2], parts[3], parts[4], parts[5], parts[6], pile, shovel, barrel, flag };
    }
}
