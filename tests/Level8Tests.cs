// Level 8, the sand castle: hide-and-seek in the towers, whose parts stand again each round.
using UnityEngine;
using Xunit;

/// <summary>
/// Each test starts on a finished level: the constructor misdrops the cone once, then drags all
/// eleven pieces from the corner in order, leaving the sand pile active and the cone inactive. The
/// first test plays a round of hide-and-seek by tapping the tower and the boy. The second test
/// calls the tower rotation directly and checks which tower stands at the origin.
/// </summary>
public class Level8Tests : Play
{
    public Level8Tests()
    {
        // Dropping at (0, -4) sends the cone back to the corner, so the first of the spots below
        // places the cone again.
        LoadAndMisdrop("Level8", "L8CircularCone1", 0, -4);
        // Order matters: each spot has to match the piece the level shows next, and each drag
        // starts from the corner at (5.5, -4).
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

        // Tapping the tower body at (0, 1) brings its top part into view before the boy is
        // touched.
        Pointer.Tap(0, 1);
        Assert.NotNull(Find("shape_top"));
        // After the tap on the boy, four seconds pass before he is parented under pophead0, hidden
        // inside the tower.
        Pointer.Tap(2, -2.5f);
        Host.Run(4);
        Assert.Equal("pophead0", Find("L8_boy").transform.parent.name);
        Pointer.Tap(0, -1);
        // After the tap at (0, -1) and 0.6 s, the middle part sits at y -1 and the top at y 0.
        Host.Run(0.6f);
        Assert.Equal(new[] { -1f, 0f }, new[] { Part("shape_mid").y, Part("shape_top").y });
        // The second tap at (0, -1) prints the line and switches the boy's animator to L8_boy_03.
        Pointer.Tap(0, 0);
        Pointer.Tap(0, -1);
        Assert.True(Printed("孩子出现了!"));
        Assert.Equal("L8_boy_03", Find("L8_boy").GetComponent<Animator>().CurrentState);
        // Seven seconds later he is out of the tower and back on L8_boy_01, and the three parts
        // sit at y -1, 0 and 1 again, ready for the next round.
        Host.Run(7);
        Assert.Null(Find("L8_boy").transform.parent);
        Assert.Equal("L8_boy_01", Find("L8_boy").GetComponent<Animator>().CurrentState);
        Assert.Equal(new[] { -1f, 0f, 1f }, new[] { Part("shape_base").y, Part("shape_mid").y, Part("shape_top").y });
    }

    /// <summary>
    /// Reads world positions, which match the tower's layout only because Towner1 is at the origin
    /// (checked above).
    /// </summary>
    static Vector3 Part(string name) => Find("Towner1").transform.Find(name).position;

    [Fact]
    public void TowersAreShownInTurn()
    {
        L8TownerMain.ShowOneOfSome();
        Assert.Equal(Vector3.zero, Find("Towner1").transform.position);
        // The second call moves Towner2 to the origin and parks Towner1 at x 20; the third brings
        // Towner1 back, so here the two alternate.
        L8TownerMain.ShowOneOfSome();
        Assert.Equal(Vector3.zero, Find("Towner2").transform.position);
        Assert.Equal(new Vector3(20, 0, 0), Find("Towner1").transform.position);
        L8TownerMain.ShowOneOfSome();
        Assert.Equal(Vector3.zero, Find("Towner1").transform.position);
    }
}
