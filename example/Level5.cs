// Level 5, the beach: the objects that its scripts read.
using UnityEngine;

public static partial class Scenes
{
    static void Level5()
    {
        MainCamera();
        // The chair is 2 by 1.5 at the spot (-5, -2.5).
        var chair = Piece<L5BeachChair>("L5BeachChair", -5, -2.5f, 2, 1.5f);
        // The boy sits 0.7 above the chair spot. His three states have no next state, and the
        // drink state's events fall at 0.2, 1 and 2.
        var boy = Sprite(Obj("L5_boy", -5, -1.8f, -3), "boy_on_chair");
        Anim(boy, ("L5_shuijiao", 1, null, null),
            ("L5_heyinliao", 2, null, new[] { (0.2f, "AniSound_DrinkShow"), (1f, "AniSound_Drinking"), (2f, "Ani_DrinkingComplete") }),
            ("L5_yinyue", 2, null, new[] { (1f, "AniSound_Smile") }));
        boy.AddComponent<L5_BoyAnim>();
        // The boy starts inactive and reaches the chair only through EventBoy.
        boy.SetActive(false);
        chair.GetComponent<L5BeachChair>().m_Boy = new L5BeachChair.EventBoy { m_Boy = boy };

        var boat = Piece<L5Boat>("L5Boat", -2.6f, 0.5f, 3, 1.5f);
        var body = Sprite(Obj("boat_body", 5.5f, -4, -2.1f, boat), "boat_body");
        Set(boat.GetComponent<L5Boat>(), "mBoatBody", body);
        Set(boat.GetComponent<L5Boat>(), "mVisionObject", new[] {
            Sprite(Obj("boat_ship", 5.5f, -4, -2.1f, boat), "boat_ship").Inactive(),
            Sprite(Obj("boat_duck", 5.5f, -4, -2.1f, boat), "boat_duck").Inactive() });
        var items = new GameObject[2];
        for (int i = 0; i < items.Length; i++)
        {
            // Two quant pieces, at x -3.5 and -1.7, each linked to the same L5Boat.
            items[i] = Piece<L5Quant>("L5Quant" + i, -3.5f + 1.8f * i, 1, 0.8f, 0.8f);
            Set(items[i].GetComponent<L5Quant>(), "mBoatScript", boat.GetComponent<L5Boat>());
        }
        // A root object at Obj's default spot that shows boy_face0 and keeps boy_face0 to
        // boy_face2. It is not in the tool list.
        var onBoat = Box(Sprite(Obj("L5Boy"), "boy_face0"), 1, 1);
        onBoat.AddComponent<L5Boy>().mList = Blanks("boy_face", 3);

        var crab = Piece<L5Crab>("L5Crab", 3, -4, 1, 0.7f);
        // kill lasts 1.5, fires a sound at 0.3 and completion at 1.5, then returns to Crab_1.
        var ca = Anim(crab, ("Crab_1", 1, null, null), ("kill", 1.5f, "Crab_1", new[] { (0.3f, "Ani_SoundHuiWu"), (1.5f, "AnimEventPlayComplete") }));
        ca.AddTrigger("kill", "kill");
        ca.enabled = false;
        // L5CrabAnimation is added after L5Crab and is linked to it by Set.
        Set(crab.AddComponent<L5CrabAnimation>(), "mainScript", crab.GetComponent<L5Crab>());
        var wave = Sprite(Obj("L5Wave", 0, -4.5f, 5), "wave").AddComponent<L5Wave>();
        // The animator that Anim returns is stored by Set and is then disabled through
        // GetComponent.
        Set(wave, "mWaveAnimator", Anim(wave.gameObject, ("wave", 4, null, new[] { (0.5f, "Ani_WaveSound") })));
        wave.GetComponent<Animator>().enabled = false;
        Set(crab.GetComponent<L5Crab>(), "mWaveScript", wave);

        var ball = Piece<L5Rubber>("L5Rubber", 0, -2.5f, 1, 1);
        var ba = Anim(ball, ("ball_ide", 1, null, null), ("jump", 1, "ball_ide", null), ("fly", 1, null, null));
        ba.AddTrigger("jump", "jump");
        ba.AddTrigger("fly", "fly");
        ba.enabled = false;
        for (int i = 0; i < 3; i++)
            Path("ball_path" + i, new Vector3(0, -2.5f), new Vector3(-2 + 2 * i, 2), new Vector3(0, -2.5f));

        var shade = Piece<L5Sunshade>("L5Sunshade", 5, -1, 1.5f, 2);
        var sa = Anim(shade, ("Sunshade_1", 1, null, null), ("Sunshade_2", 1, null, null));
        // The trigger names differ from the state names: openstate leads to Sunshade_2 and
        // closestate to Sunshade_1.
        sa.AddTrigger("openstate", "Sunshade_2");
        sa.AddTrigger("closestate", "Sunshade_1");
        sa.enabled = false;
        // The star particles are a child below the shade's start corner.
        shade.GetComponent<L5Sunshade>().m_xinxing = new L5Sunshade.EventSanXingXing { m_ParticleSystem = Obj("stars", 5.5f, -3, -2.2f, shade).AddComponent<ParticleSystem>() };

        var ring = Piece<L5SwimmingRing>("L5SwimmingRing", 1.5f, -1, 1.2f, 1.2f);
        var sr = ring.GetComponent<L5SwimmingRing>();
        sr.mList = Blanks("ring", 3);
        sr.mspriterender = ring.GetComponent<SpriteRenderer>();
        // Unlike most pieces here, this animator is not disabled. swell fires AniEventChanged at
        // 0.6, and trigger "state" leads to it.
        sr.m_Aniamtor = Anim(ring, ("L5SwimQuan@Ide", 1, null, null), ("swell", 1, "L5SwimQuan@Ide", new[] { (0.6f, "AniEventChanged") }));
        sr.m_Aniamtor.AddTrigger("state", "swell");

        var tent = Piece<L5Tent>("L5Tent", 5, 2, 2.5f, 2);
        // play lasts 3, with events at 0.2, 1 and 2.8.
        var ta = Anim(tent, ("Ring 2", 1, null, null), ("play", 3, "Ring 2", new[] { (0.2f, "Ani_OpenSound"), (1f, "_AnimSprayTheBalloon"), (2.8f, "Ani_CloseSound") }));
        ta.AddTrigger("play", "play");
        ta.enabled = false;
        tent.AddComponent<L5TentAnim>().mI_Qiqiu = Prefab(() =>
        {
            var q = Obj("Qiqiu").With<L5ParticleQiqiu>();
            var ps = q.AddComponent<ParticleSystem>();
            ps.playOnAwake = true;
            // Balloons: four per second, each living four seconds, size 0.6, playing on awake.
            ps.emissionRate = 4;
            ps.startLifetime = 4;
            ps.startSize = 0.6f;
            return q;
        }).GetComponent<ParticleSystem>();

        // Nine entries; the boy on the boat and the boy on the chair are not tools.
        Obj("ToolManagerLevel5").AddComponent<ToolManagerLevel5>().showToolList =
            new[] { chair, boat, items[0], items[1], crab, ball, shade, ring, tent };
    }
}
