// Level 6, under the sea: the children come and dive, the smoke map holds all other touch.
using System.Linq;
using UnityEngine;
using Xunit;

public class Level6Tests : Play
{
    /// <summary>
    /// The coral is misdropped at (0, 3), eight pieces are placed, and 1.5 s run before each test.
    /// </summary>
    public Level6Tests()
    {
        LoadAndMisdrop("Level6", "L6Coral", 0, 3);
        PlaceAll((-5.5f, -3), (-2.5f, -3.5f), (0, -2), (2, -3.5f), (4, -3), (6, -3.5f), (-3, 2), (3, 2));
        Host.Run(1.5f);
    }

    [Fact]
    public void TheTropicalFishBringsTheChildrenAndCompletesTheScene()
    {
        Assert.True(ToolManagerBase.Single.getIsCompleteScene());
        Assert.Null(Find("L6TropicalFish"));
        // The fish is gone and the boy stands at (4.2, 1.75) at z 50, with the girl fully opaque.
        Assert.Equal(new Vector3(4.2f, 1.75f, 50), Find("L6Boy").transform.position);
        Assert.Equal(1, Find("L6Girl").GetComponent<SpriteRenderer>().color.a);
        Assert.NotNull(Find("small_fish0"));
        Assert.True(Find("bubbles").GetComponent<ParticleSystem>().isPlaying);

        Pointer.Tap(2, -3.5f);
        Assert.Equal("Shell_2", Find("L6SeaShell").GetComponent<Animator>().CurrentState);

        foreach (var g in Host.Objects)  // clears the water: a fish or a bubble in front takes a tap
            if (g.name.StartsWith("small_fish") || g.name == "bubbles") Object.Destroy(g);
        // Destroy takes effect only at the end of a frame, so one frame runs before the taps.
        Host.Frame();
        // The taps on the boy and the girl start their dives. After 5 s both first sounds are
        // heard but no _shangfu sound yet.
        Pointer.Tap(4.2f, 2.7f);
        Pointer.Tap(2.5f, 2.7f);
        Host.Run(5);
        Assert.True(Printed("[sound] six_xiaonanhai_shenhuxi") && Printed("[sound] six_xiaonvhai_shenhuxi"));
        Assert.DoesNotContain(Host.Printed, l => l.EndsWith("_shangfu"));
        // Thirteen seconds more let both dives finish. Each of the three sounds must then be
        // printed exactly once per child.
        Host.Run(13);
        foreach (string child in new[] { "six_xiaonanhai_", "six_xiaonvhai_" })
            foreach (string sound in new[] { "shenhuxi", "shangfu", "chuanqi" })
                Assert.Equal(1, Host.Printed.Count(l => l == "[sound] " + child + sound));
    }

    [Fact]
    public void TheSmokeMapTakesAllTouchUntilItIsTapped()
    {
        // GGState is 17 at rest. The tap at (-2.5, -3.5) turns it to 16, and while it is 16 the
        // shell tap gives Shell_1 where a tap at 17 gives Shell_2. The tap at (-2.5, -1) brings 17
        // back within 0.3 s.
        Assert.Equal(17, SCTouchBaseRoot2D.GGState);
        Pointer.Tap(-2.5f, -3.5f);
        Host.Run(1.5f);
        Assert.Equal(16, SCTouchBaseRoot2D.GGState);
        Pointer.Tap(2, -3.5f);
        Assert.Equal("Shell_1", Find("L6SeaShell").GetComponent<Animator>().CurrentState);

        Pointer.Tap(-2.5f, -1);
        Assert.True(Printed("[sound] six_piaoliuping_jinbidiaoluo"));
        Host.Run(0.3f);
        Assert.Equal(17, SCTouchBaseRoot2D.GGState);
        Pointer.Tap(2, -3.5f);
        Assert.Equal("Shell_2", Find("L6SeaShell").GetComponent<Animator>().CurrentState);
    }
}
