// Level 1, the bedroom: the objects that its scripts read.
using UnityEngine;

public static partial class Scenes
{
    /// <summary>
    /// Builds one bedroom tool: a boxed sprite named after the prop, an animator with a single
    /// resting state of length 1, and a PlayOnce trigger back to that state. The T component is
    /// added last, after the animator already exists. The rest name defaults to "Idle"; the Sun
    /// passes "idle" and then names that same spelling as the return target of its extra states.
    /// </summary>
    static GameObject Prop<T>(string name, float x, float y, float w, float h, string rest = "Idle") where T : ToolBase
    {
        var g = Box(Sprite(Obj(name, x, y), name), w, h);
        var a = Anim(g, (rest, 1, null, null));
        Triggers(a, rest, 1, "PlayOnce");
        g.AddComponent<T>();
        return g;
    }

    /// <summary>
    /// Builds every object before wiring them, because the manager and the tool list at the end
    /// take references to the window, quilt, monkey and the other props.
    /// </summary>
    static void Level1()
    {
        MainCamera();
        var boy = Box(Sprite(Obj("Boy", 0, -0.5f, 1), "boy"), 2, 3);
        // Sleep and Idle are plain states of length 1; Sleepy lasts 1.5, returns to Idle and fires
        // AniSound_Kun at 0.5.
        var ba = Anim(boy, ("Sleep", 1, null, null), ("Idle", 1, null, null), ("Sleepy", 1.5f, "Idle", new[] { (0.5f, "AniSound_Kun") }));
        // Seven triggers share one length of 1.5 and return to Idle; Sleepy is included although
        // its state was already given its sound event at 20.
        Triggers(ba, "Idle", 1.5f, "Shake", "Dahaha", "MakeFace", "ShowTeeth", "TouchHallow", "TouchJump", "Sleepy");
        // Twist and Sing are added by hand so each carries a NoTouching event at 2, the very end
        // of its length of 2. They are then passed to Triggers with the same length.
        ba.AddState("Twist", 2, "Idle", (2f, "NoTouching"));
        ba.AddState("Sing", 2, "Idle", (2f, "NoTouching"));
        Triggers(ba, "Idle", 2, "Twist", "Sing");
        var boyScript = boy.AddComponent<BoyAnimCtr>();
        // The pillow gets no box, unlike the props, and is only handed to FirstLevelManager at 88.
        var pillow = Sprite(Obj("Pillow", -1.5f, 0.5f, 0.5f), "pillow");

        var window = Prop<Window>("Window", -4, 3, 2, 2);
        // The night sprite is a child of the window at the window's own x and y.
        Sprite(Obj("Night", -4, 3, -0.1f, window), "night");
        Triggers(window.GetComponent<Animator>(), "Idle", 2, "CloudMove");

        var sun = Prop<Sun>("Sun", 4.5f, 3.5f, 1.5f, 1.5f, "idle");
        foreach (string r in new[] { "Dahaha", "hallow", "ShowTeeth" })
            sun.GetComponent<Animator>().AddState(r, 1, "idle", (1f, "ScaleBack"));
        Triggers(sun.GetComponent<Animator>(), "idle", 1, "Dahaha", "hallow", "ShowTeeth");

        var quilt = Prop<Quilt>("Quilt", 0, -1.5f, 3, 1.5f);

        var monkey = Prop<Monkey>("Monkey", -5.5f, -2, 1.5f, 1.5f);
        // The music sprite is a child of the monkey, one unit above it (y -1 against -2).
        Sprite(Obj("Music", -5.5f, -1, 0, monkey), "music");
        monkey.AddComponent<AudioSource>();
        var ma = monkey.GetComponent<Animator>();
        // Music has no return state (null), unlike the Touching and Stop triggers that follow,
        // which go back to Idle.
        ma.AddState("Music", 1, null);
        Triggers(ma, "Idle", 1, "Touching", "Music", "Stop");
        var parts = new GameObject[2];
        // Prefab is called once per slot, so the two slots are filled by separate calls.
        for (int i = 0; i < parts.Length; i++) parts[i] = Prefab(() => Sprite(Obj("MusicExplodePart"), "note_burst"));
        monkey.GetComponent<Monkey>().MusicExplodePart = parts;

        var flower = Prop<SunFlower>("SunFlower", 5.5f, 0, 1, 2, "SunFlowerIdle");
        flower.GetComponent<Animator>().AddState("SunFlowerLoop", 2, null);
        Obj("Pos", 5.5f, 1.2f, 0, flower);
        // The land sprite under the sunflower starts inactive.
        Sprite(Obj("Land", 5.5f, -1, 0, flower), "land").Inactive();
        flower.GetComponent<SunFlower>().SunLight = Prefab(() =>
        {
            var light = Box(Sprite(Obj("SunLight"), "sunlight"), 0.6f, 0.6f).With<Rigidbody2D>().With<SunLight>();
            // A gravityScale of 0.3 makes each sunlight fall at three tenths of normal gravity.
            light.GetComponent<Rigidbody2D>().gravityScale = 0.3f;
            return light;
        });
        flower.GetComponent<SunFlower>().SparkOfSunLight = Prefab(() => Sprite(Obj("SparkOfSunLight"), "spark"));

        var photo = Prop<Photo>("Photo", 2, 3, 1.5f, 1.5f);
        Sprite(Obj("IMG", 2, 3, -0.1f, photo), "picture0");
        // ChangeImage fires at 0.5, halfway through the length of 1, and the state then returns to
        // Idle. The trigger below is added directly rather than through Triggers.
        photo.GetComponent<Animator>().AddState("Photo", 1, "Idle", (0.5f, "ChangeImage"));
        photo.GetComponent<Animator>().AddTrigger("Photo", "Photo");
        var p = photo.GetComponent<Photo>();
        // The flash is a root object at the photo's position, not its child, and starts inactive.
        p.PhotoLight = Sprite(Obj("PhotoLight", 2, 3, -1), "flash").Inactive();
        p.Partical = Prefab(() => Sprite(Obj("PhotoPartical"), "sparkle"));
        // picture0 is already on the IMG sprite, so the array lists pictures 1 to 3.
        p.sprites = new[] { UnityEngine.Sprite.Blank("picture1"), UnityEngine.Sprite.Blank("picture2"), UnityEngine.Sprite.Blank("picture3") };

        var shoes = Prop<Shose>("Shose", -2.5f, -4, 1.5f, 0.8f);
        Triggers(shoes.GetComponent<Animator>(), "Idle", 1.5f, "Play");

        var alarm = Prop<Alarm>("Alarm", 3, -2, 1, 1);
        Obj("Mode", 3, -2, 0, alarm);
        // Play fires its sound at 0.1, ActiveAnim at 1 and Stop at 2, the end of its length of 2.
        alarm.GetComponent<Animator>().AddState("Play", 2, "Idle", (0.1f, "AniSound_Jump"), (1f, "ActiveAnim"), (2f, "Stop"));
        alarm.GetComponent<Animator>().AddTrigger("Play", "Play");

        var note = Prefab(() => Box(Sprite(Obj("Node"), "note"), 0.6f, 0.6f).With<Node>());
        // The tag is set on the prefab object itself.
        note.tag = "Node";
        var spawner = Obj("NodeSpawner", -5.5f, -1).AddComponent<NodeSpawner>();
        spawner.Nodes = new[] { note };
        // The path runs through four points, from the spawner's own spot (-5.5, -1) up to (3,
        // 4.5), and the spawner keeps the path's GameObject.
        spawner.Path = Path("MusicPath", new Vector3(-5.5f, -1), new Vector3(-3, 2), new Vector3(0, 4), new Vector3(3, 4.5f)).gameObject;

        var m = Obj("FirstLevelManager").AddComponent<FirstLevelManager>();
        // The window is passed as its Window component, while the quilt, pillow and monkey are
        // passed as GameObjects.
        m.window = window.GetComponent<Window>();
        m.Boy = boyScript;
        m.Quilt = quilt;
        m.Pillow = pillow;
        m.Monkey = monkey;
        var tools = Obj("ToolManager").AddComponent<ToolManager>();
        // Holds all eight objects built with Prop, in this order; the boy and the pillow are not
        // tools.
        tools.ToolList = new[] { window, sun, quilt, monkey, flower, photo, shoes, alarm };
        // Resources.Load returns null when nothing is at the path, and the as cast then keeps null
        // in that slot.
        tools.StartEffect = new[] { Resources.Load("Partical/CFXM_Firework_Blue") as GameObject, Resources.Load("Partical/CFXM_Firework_Orange") as GameObject };
    }
}
