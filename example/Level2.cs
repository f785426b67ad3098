// Level 2, the bathroom: the objects that its scripts read.
using UnityEngine;

public static partial class Scenes
{
    /// <summary>A piece at the bottom-right corner with its inactive shadow at the spot.</summary>
    public static GameObject Piece<T>(string name, float x, float y, float w = 1.5f, float h = 1.5f) where T : BoTouchBase
    {
        // Every piece starts at (5.5, -4) whatever x and y are given; x and y are used only for
        // the shadow.
        var g = Box(Sprite(Obj(name, 5.5f, -4, -2), name), w, h).Inactive();
        // The shadow sprite is named name + "_shadow" and is set on the new T in the same
        // statement that adds it.
        g.AddComponent<T>().Shadow = Sprite(Obj(name + "Shadow", x, y, 0.5f), name + "_shadow").Inactive();
        return g;
    }

    /// <summary>The object a level 2 piece turns into, waiting at the piece's spot.</summary>
    static GameObject Working<T>(GameObject piece, string name, float w = 1.5f, float h = 1.5f) where T : Component
    {
        // Reads the shadow's position, so this must run after Piece for the same object. The
        // working object appears at the shadow's x and y, for example (-5, 2) for the towel.
        Vector3 p = piece.GetComponent<BoTouchBase>().Shadow.transform.position;
        var g = Box(Sprite(Obj(name, p.x, p.y), name), w, h).Inactive();
        g.AddComponent<T>();
        // The piece must carry an L2TouchBase; otherwise GetComponent returns null and this
        // assignment throws a NullReferenceException.
        piece.GetComponent<L2TouchBase>().mg_ReadllyObject = g;
        return g;
    }

    static void Level2()
    {
        MainCamera();
        var baby = Box(Sprite(Obj("Baby", 0, -0.5f, 1), "baby"), 2, 3);
        // Snotty hands over to Snottying, which hands over to DoNothing. One play therefore runs
        // 1.5 with its sound at 0.5, then 1 with its effect at 0.5. BrushTeeth has no next state.
        var ba = Anim(baby, ("DoNothing", 1, null, null),
            ("L2_xilian", 2, "DoNothing", new[] { (0.2f, "AniSound_Xilian"), (1.5f, "Anim_Effect_Xilian"), (2f, "CompleteWashFace") }),
            ("L2_shutou", 2, "DoNothing", new[] { (0.2f, "Anim_Sound_Shutou"), (1.5f, "Anim_Effect_Shutou"), (2f, "BabyCompleteComb") }),
            ("BrushTeeth", 1, null, null),
            ("Snotty", 1.5f, "Snottying", new[] { (0.5f, "AnimSound_Zhijinchabizi") }),
            ("Snottying", 1, "DoNothing", new[] { (0.5f, "Anim_Effect_Biti") }),
            ("Baredteeth", 1, "DoNothing", new[] { (0.2f, "AnimSound_IdleCiya") }),
            ("Makefun", 1, "DoNothing", new[] { (0.2f, "AnimSound_IdleDahaha") }),
            ("Sleepy", 1, "DoNothing", new[] { (0.2f, "AnimSound_IdleSleep") }));
        // Only Snottying gets a trigger here.
        ba.AddTrigger("Snottying", "Snottying");
        baby.AddComponent<BabyLevel2>();

        var towel = Piece<L2Towel>("L2Towel", -5, 2);
        Working<Towel>(towel, "Towel");
        var comb = Piece<L2Comb>("L2Comb", -3, 3.5f);
        Working<Comb>(comb, "Comb");
        var cup = Piece<L2Cup>("L2Cup", 3, 3.5f);
        // The cup piece turns into the toothbrush at the cup's shadow spot (3, 3.5), and only that
        // object is kept for the manager.
        var brush = Working<TeethBrush>(cup, "TeethBrush");
        // Teethbrush lasts 3, with events at 0.3, 0.6, 1 and 2.5. The animator is disabled once
        // its states are set.
        Anim(brush, ("Empty", 1, null, null), ("Cup", 1, "Empty", new[] { (0.3f, "AnimSoundTeethJump") }),
            ("Teethbrush", 3, "Empty", new[] { (0.3f, "AnimSoundTeethJiyagao"), (0.6f, "ShowYourTeethBaby"), (1f, "AnimsoundTeethShuaya"), (2.5f, "FinishSmear") })).enabled = false;
        var mirror = Piece<L2Mirror>("L2Mirror", 5, 2);
        var mirrorObj = Working<Mirror>(mirror, "Mirror");
        // picture0 sits on this child sprite, so the mirror's array lists only pictures 1 and 2.
        Sprite(Obj("L2_jinzi_a1", 5, 2, -0.1f, mirrorObj), "mirror_picture0");
        // PlayOnce fires AnimShake at 0.1 and Poof at 0.6 within its length of 1, then returns to
        // Idle.
        var ma = Anim(mirrorObj, ("Idle", 1, null, null), ("PlayOnce", 1, "Idle", new[] { (0.1f, "AnimShake"), (0.6f, "Poof") }));
        ma.AddTrigger("PlayOnce", "PlayOnce");
        ma.enabled = false;
        var m = mirrorObj.GetComponent<Mirror>();
        m.sprites = new[] { UnityEngine.Sprite.Blank("mirror_picture1"), UnityEngine.Sprite.Blank("mirror_picture2") };
        m.Star = Prefab(() => Sprite(Obj("Star"), "star"));
        var box = Piece<L2PaperBox>("L2PaperBox", -5, -2.5f);
        var boxObj = Working<PaperBox>(box, "PaperBox");
        // SpawnPos is a child 0.7 above the box's spot (-5, -2.5).
        Obj("SpawnPos", -5, -1.8f, 0, boxObj);
        // NosePos is a root object at (0, 0.6), above the baby at (0, -0.5).
        boxObj.GetComponent<PaperBox>().pos = Obj("NosePos", 0, 0.6f, -1).transform;
        Anim(boxObj, ("Idle", 1, null, null), ("L2_zhijinhe2", 1, "Idle", new[] { (0.5f, "SpawnPaper") }));
        // The basin passes 2 by 1.5 both for the piece and, below, for its working object.
        var basin = Piece<L2Lavabo>("L2Lavabo", 2.5f, -3, 2, 1.5f);
        var spawner = Working<BubbleSpawner>(basin, "BubbleSpawner", 2, 1.5f);
        var fish = Sprite(Obj("Fish", 2.5f, -2.5f, -0.1f, spawner), "fish");
        var fishAnim = Anim(fish, ("xiaoyu_youdong", 2, null, null), ("xiaoyu_tiaoyue", 1, "xiaoyu_youdong", null));
        // The fish animator and the fish's renderer travel together in one FishClass.
        spawner.GetComponent<BubbleSpawner>().m_fishanimator = new BubbleSpawner.FishClass { m_fishanimator = fishAnim, m_fishSprite = fish.GetComponent<SpriteRenderer>() };

        var l2m = Obj("Level2Manager").AddComponent<Level2Manager>();
        l2m.BabyObj = baby;
        l2m.TeethBrush = brush;
        var tools = Obj("ToolManagerLevel2").AddComponent<ToolManagerLevel2>();
        // Lists the six pieces, in this order.
        tools.showToolList = new[] { towel, comb, cup, mirror, box, basin };
        tools.m_ParticlePaoPao = Obj("PaoPao", 2.5f, -2).AddComponent<ParticleSystem>();
        tools.m_ParticlePaoPaoIdle = Obj("PaoPaoIdle", 0, 1).AddComponent<ParticleSystem>();
        // Idle bubbles: one emitted per second, size 0.6, each living five seconds.
        tools.m_ParticlePaoPaoIdle.emissionRate = 1;
        tools.m_ParticlePaoPaoIdle.startSize = 0.6f;
        tools.m_ParticlePaoPaoIdle.startLifetime = 5;
        tools.m_ParticlePaoPaoIdle.gameObject.AddComponent<L2ParticlePao>();
        tools.I_PaoPao = Prefab(() => Sprite(Obj("PaoPaoBurst"), "bubble_burst"));
        // Both star effects start inactive; StarEffect1 sits 0.5 above StarEffect2.
        tools.m_Effect = new ToolManagerLevel2.EventEffect
        {
            m_Starffect1 = Sprite(Obj("StarEffect1", 0, 0.5f, -1), "stars").Inactive(),
            m_Starffect2 = Sprite(Obj("StarEffect2", 0, 0, -1), "teeth_stars").Inactive(),
        };
    }
}
