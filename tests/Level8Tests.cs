// Level 8, the sand castle: hide-and-seek in the towers.
using UnityEngine;
using Xunit;

public class Level8Tests : Play
{
    public Level8Tests()
    {
        LoadAndMisdrop("Level8", "L8CircularCone1", 0, -4);
        PlaceAll((-1.5f, 1), (1.5f, 1), (-1.5f, -0.5f), (1.5f, -0.5f), (0, -2), (-3, -2), (3, -2), (-5.5f, -3), (-6, 0), (6.3f, 1), (0, 2.5f));
    }

    [Fact]
    public void TheFlagCompletesTheSceneAndTheBoyHidesAndIsFound()
    {
        Assert.True(ToolManagerBase.Single.getIsCompleteScene());
        Assert.Null(Find("L8CircularCone1"));
        Assert.NotNull(Find("L8SandPile"));
        Assert.Equal(Vector3.zero, Find("Towner1").transform.position);
        Assert.Equal(new Vector3(2, -2.5f, -10), Find("L8_boy").transform.position);

        Pointer.Tap(0, 1);
        Assert.NotNull(Find("shape_top"));
        Pointer.Tap(2, -2.5f);
        Host.Run(4);
        Assert.Equal("pophead0", Find("L8_boy").transform.parent.name);
        Pointer.Tap(0, 1);
        Pointer.Tap(0, 0);
        Assert.True(Printed("孩子出现了!"));
        Assert.Equal("L8_boy_03", Find("L8_boy").GetComponent<Animator>().CurrentState);
        Host.Run(7);
        Assert.Null(Find("L8_boy").transform.parent);
        Assert.Equal("L8_boy_01", Find("L8_boy").GetComponent<Animator>().CurrentState);
    }

    [Fact]
    public void TowersAreShownInTurn()
    {
        L8TownerMain.ShowOneOfSome();
        Assert.Equal(Vector3.zero, Find("Towner1").transform.position);
        L8TownerMain.ShowOneOfSome();
        Assert.Equal(Vector3.zero, Find("Towner2").transform.position);
        Assert.Equal(new Vector3(20, 0, 0), Find("Towner1").transform.position);
        L8TownerMain.ShowOneOfSome();
        Assert.Equal(Vector3.zero, Find("Towner1").transform.position);
    }
}
