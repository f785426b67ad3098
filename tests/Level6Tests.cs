// Level 6, under the sea: the children come, the smoke map holds all other touch.
using UnityEngine;
using Xunit;

public class Level6Tests : Play
{
    public Level6Tests()
    {
        Load("Level6");
        Host.Run(1);
        Pointer.Drag(5.5f, -4, 0, 3);
        Host.Run(1.2f);
        Assert.Equal(new Vector3(5.5f, -4, -2), Find("L6Coral").transform.position);
        PlaceAll((-5.5f, -3), (-2.5f, -3.5f), (0, -2), (2, -3.5f), (4, -3), (6, -3.5f), (-3, 2), (3, 2));
        Host.Run(1.5f);
    }

    [Fact]
    public void TheTropicalFishBringsTheChildrenAndCompletesTheScene()
    {
        Assert.True(ToolManagerBase.Single.getIsCompleteScene());
        Assert.Null(Find("L6TropicalFish"));
        Assert.Equal(new Vector3(4.2f, 1.75f, 50), Find("L6Boy").transform.position);
        Assert.Equal(1, Find("L6Girl").GetComponent<SpriteRenderer>().color.a);
        Assert.NotNull(Find("small_fish0"));
        Assert.True(Find("bubbles").GetComponent<ParticleSystem>().isPlaying);

        Pointer.Tap(2, -3.5f);
        Assert.Equal("Shell_2", Find("L6SeaShell").GetComponent<Animator>().CurrentState);
    }

    [Fact]
    public void TheSmokeMapTakesAllTouchUntilItIsTapped()
    {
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
