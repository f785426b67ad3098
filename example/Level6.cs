// Level 6, under the sea: the objects that its scripts read.
using UnityEngine;

public static partial class Scenes
{
    /// <summary>A child of level 6: rest, dive and surface clips that outlast the 5.3 s and 2.6 s the scripts
    /// hold them (so each event plays once a dive), then the rest of the run.</summary>
    static GameObject L6Child<T, TAnim>(string name, (float, string)[] dive, string surface, params string[] states) where T : L6ChildRen where TAnim : Component
    {
        // Every child starts at (0, -10).
        var g = Box(Sprite(Obj(name, 0, -10), name), 1, 2);
        var a = g.AddComponent<Animator>();
        // states needs at least three entries; fewer make these indexes throw
        // IndexOutOfRangeException. The dive state lasts 5.5 with the caller's events, and the
        // surface state lasts 3 with its event at 0.2.
        a.AddState(states[0], 1, null);
        a.AddState(states[1], 5.5f, null, dive);
        a.AddState(states[2], 3, null, (0.2f, surface));
        // Names from index 3 onward are plain states of length 1; the eight names given for the
        // boy add five such states.
        for (int i = 3; i < states.Length; i++) a.AddState(states[i], 1, null);
        // TAnim is added before T.
        g.AddComponent<TAnim>();
        g.AddComponent<T>();
        return g;
    }

    static ParticleSystem Particles(string name, float x, float y, GameObject parent = null, float size = 0.3f)
    {
        // Every particle object gets -3 as Obj's third number, and the size defaults to 0.3.
        var p = Obj(name, x, y, -3, parent).AddComponent<ParticleSystem>();
        p.startSize = size;
        return p;
    }

    static void Level6()
    {
        MainCamera();
        var coral = Piece<L6Coral>("L6Coral", -5.5f, -3, 1.5f, 2);
        var c = coral.GetComponent<L6Coral>();
        c.mx_Current = Sprite(Obj("coral_current", 5.5f, -4, -2.1f, coral), "coral_small");
        c.mx_Really = Sprite(Obj("coral_really", 5.5f, -4, -2.1f, coral), "coral");
        // Coral_2 lasts 1.5 and returns to Coral_1, through the trigger "state".
        var ca = Anim(c.mx_Really, ("Coral_1", 1, null, null), ("Coral_2", 1.5f, "Coral_1", null));
        ca.AddTrigger("state", "Coral_2");
        // Deactivated after its animator is set up.
        c.mx_Really.SetActive(false);
        var glow = Sprite(Obj("coral_glow", 5.5f, -4, -2.2f, coral), "coral_glow").GetComponent<SpriteRenderer>();
        glow.enabled = false;
        // Holds one renderer, the glow, which starts disabled.
        c.m_Render = new[] { glow };
        c.m_cuipaopao = Particles("cuipaopao", 5.5f, -3, coral);

        var bottle = Piece<L6DriftBottle>("L6DriftBottle", -2.5f, -3.5f, 1, 1);
        // The "state" trigger leads to Bottle_1 (1.5 long), which hands over to Bottle_2, which
        // has no next state. Bottle_0 lasts 6 with its sound at 1.
        var bta = Anim(bottle, ("Bottle_idle", 1, null, null), ("Bottle_0", 6, null, new[] { (1f, "AniSound_Yaohuang") }),
            ("Bottle_1", 1.5f, "Bottle_2", new[] { (1f, "AniSound_Show") }), ("Bottle_2", 1, null, null));
        bta.AddTrigger("state", "Bottle_1");
        bottle.AddComponent<L6DriftBottle_Anim>();
        var smoke = Box(Sprite(Obj("L6Smoke", -2.5f, -1, -1), "smoke_map"), 2, 1.5f);
        // The smoke follows the same pattern: smoke@Bottle_1 hands over to smoke@Bottle_2.
        Anim(smoke, ("smoke_hidden", 1, null, null), ("smoke@Bottle_2", 1, null, null), ("smoke@Bottle_1", 1, "smoke@Bottle_2", null));
        bottle.GetComponent<L6DriftBottle>().mx_L6Smoke = smoke.AddComponent<L6Smoke>();

        var horse = Piece<L6SeaHorse>("L6SeaHorse", 0, -2, 1, 1.5f);
        Anim(horse, ("A hippocampus_2", 1, null, null), ("A hippocampus_1", 1, "A hippocampus_2", null)).enabled = false;
        // Two shell emitters under the horse, 0.6 apart, on either side of x 5.5.
        Particles("L6ParticleBeiKeLeft", 5.2f, -3.5f, horse);
        Particles("L6ParticleBeiKeRight", 5.8f, -3.5f, horse);

        var shell = Piece<L6SeaShell>("L6SeaShell", 2, -3.5f, 1.2f, 1);
        Anim(shell, ("Shell_1", 1, null, null), ("Shell_2", 1, null, null)).enabled = false;
        shell.GetComponent<L6SeaShell>().m_shell = Sprite(Obj("shell_inside", 5.5f, -4, -2.1f, shell), "shell_inside").GetComponent<SpriteRenderer>();
        // shell_find0 to shell_find3.
        shell.GetComponent<L6SeaShell>().m_shell_image = Blanks("shell_find", 4);

        var weed = Piece<L6SeaWeed>("L6SeaWeed", 4, -3, 1, 2);
        var sw = weed.GetComponent<L6SeaWeed>();
        sw.mx_Into = Sprite(Obj("weed_into", 5.5f, -4, -2.1f, weed), "weed_small");
        sw.mx_Really = Obj("weed_really", 5.5f, -4, -2.1f, weed);
        Anim(sw.mx_Really, ("sway", 2, null, null));
        // i runs from 2 to 5, giving four grass sprites, coral_grass2 to coral_grass5, under the
        // inner weed object.
        for (int i = 2; i <= 5; i++) Sprite(Obj("Coral grass" + i, 5.5f, -4, -2.1f, sw.mx_Really), "coral_grass" + i);
        sw.mx_Really.SetActive(false);

        var box = Piece<L6TreasureBox>("L6TreasureBox", 6, -3.5f, 1.5f, 1);
        Anim(box, ("L6_Box@Idle", 1, null, null), ("L6_Box@open", 1, null, null), ("L6_Box@open2", 1, null, null));
        // The shark is a root object one unit above the box spot (6, -3.5), with a circle collider
        // of radius 0.6 that the box keeps.
        var shark = Sprite(Obj("L6Shark", 6, -2.5f, -1), "shark");
        shark.AddComponent<CircleCollider2D>().radius = 0.6f;
        shark.AddComponent<L6Shark>();
        box.GetComponent<L6TreasureBox>().m_shayuCircle = shark.GetComponent<Collider2D>();

        var whale = Piece<L6Whale>("L6Whale", -3, 2, 3, 1.5f);
        Anim(whale, ("swim", 2, null, null)).enabled = false;
        var part = Obj("Whale", 5.5f, -4, -2.1f, whale);
        // A chain of three nested objects under Whale. Only pos takes x 4.5 and y -3.3; the others
        // take 5.5 and -4.
        foreach (string n in new[] { "Whale_1", "Whale_4", "pos" }) part = Obj(n, n == "pos" ? 4.5f : 5.5f, n == "pos" ? -3.3f : -4, -2.1f, part);
        whale.GetComponent<L6Whale>().m_spray = Prefab(() => Sprite(Obj("spray"), "spray"));

        var fish = Piece<L6TropicalFish>("L6TropicalFish", 3, 2, 1, 1);
        var tf = fish.GetComponent<L6TropicalFish>();
        // The boy's dive fires AniSound_Bighuxi at 0.2, and L6_zuokan is his surface state.
        // GetComponent returns the L6Boy added as T.
        tf.mBoyObject = L6Child<L6Boy, L6Boy_Anim>("L6Boy", new[] { (0.2f, "AniSound_Bighuxi") }, "AniSound_Up", "L6_daiji", "L6_huxi2", "L6_zuokan", "L6_boy@lian_tored", "L6_bieqi2", "L6_youyong", "L6_huxi", "L6_boy@lian_redto").GetComponent<L6Boy>();
        // The girl passes an empty dive array, so her dive state fires no event.
        tf.mGirlObject = L6Child<L6Girl, L6Girl_Anim>("L6Girl", new (float, string)[0], "AniSound_Shangfu", "L6_girl02", "L6_girlhuxi1", "L6_zuokan", "L6_girl@lian_tored", "L6_girl03", "L6_girl01", "L6_girl04", "L6_girl@lian_redto").GetComponent<L6Girl>();
        tf.m_fishs = Blanks("small_fish", 3);

        Particles("L6Jinbi", -2.5f, -1).gameObject.AddComponent<L6Jinbi>();
        Particles("L6ParticleBeiKe", 2, -3).gameObject.AddComponent<L6ParticleBeiKe>();
        var bubbles = Particles("bubbles", 0, 0, null, 0.6f);
        bubbles.emissionRate = 1;
        bubbles.startLifetime = 6;
        // Bubbles: one per second, size 0.6, each living six seconds.
        bubbles.gameObject.AddComponent<L8ParticlePao>();
        var bg = Sprite(Obj("bg_far", 0, 0, 50), "sea_far").AddComponent<L6BgMove>();
        bg.m_width = 10;
        // The far background is set with an m_width of 10 and an m_speed of -0.3.
        bg.m_speed = -0.3f;

        var tools = Obj("ToolManagerLevel6").AddComponent<ToolManagerLevel6>();
        // Eight pieces; the two children are reached only through the tropical fish.
        tools.showToolList = new[] { coral, bottle, horse, shell, weed, box, whale, fish };
        tools.I_PaoPao = Prefab(() => Sprite(Obj("PaoPaoBurst"), "bubble_burst"));
    }
}
