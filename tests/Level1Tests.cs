// Level 1, the bedroom: props placed one at a time, the alarm wakes everyone and, as it stops,
// makes the boy sleepy, then idle at each later ring.
using System.Linq;
using UnityEngine;
using Xunit;

public class Level1Tests : Play
{
    /// <summary>
    /// Each prop's target spot, in the order the props arrive at the drop point (5.5, -4). The loop
    /// below relies on this order.
    /// </summary>
    static readonly (string name, float x, float y)[] Spots =
    {
        ("Window", -4, 3), ("Sun", 4.5f, 3.5f), ("Quilt", 0, -1.5f), ("Monkey", -5.5f, -2),
        ("SunFlower", 5.5f, 0), ("Photo", 2, 3), ("Shose", -2.5f, -4), ("Alarm", 3, -2),
    };

    [Fact]
    public void PropsArePlacedOneAtATimeAndTheAlarmWakesEveryone()
    {
        Load("Level1");
        Host.Run(1);
        // A drop at the centre is away from the window's spot, so after 1.2 s the window is back
        // on the drop point, at z -20.
        Pointer.Drag(5.5f, -4, 0, 0);
        Assert.True(Printed("[sound] tiezi_daojusongkai"));
        Host.Run(1.2f);
        Assert.Equal(new Vector3(5.5f, -4, -20), Find("Window").transform.position);

        foreach (var s in Spots)
        {
            // Before each drag, exactly one prop (the one whose turn it is) stands on the drop
            // point. Find can give null for props not made yet, hence the null check.
            Assert.Equal(new[] { s.name }, Spots.Select(p => p.name).Where(n => Find(n) != null && Find(n).transform.position.x == 5.5f && Find(n).transform.position.y == -4));
            Pointer.Drag(5.5f, -4, s.x, s.y);
            Host.Run(1.2f);
            Assert.Equal(new Vector3(s.x, s.y, 0), Find(s.name).transform.position);
        }
        // With the alarm placed, the night overlay has alpha 0. Two seconds later the quilt and
        // pillow are gone and the boy is Sleepy.
        Assert.Equal(0, Find("Night").GetComponent<SpriteRenderer>().color.a);
        Host.Run(2);
        Assert.Null(Find("Quilt"));
        Assert.Null(Find("Pillow"));
        Assert.Equal("Sleepy", Find("Boy").GetComponent<Animator>().CurrentState);
        Host.Run(0.6f);
        Assert.True(Printed("[sound] one_xiaohai_kun"));

        // One request for the next tool must print the completion line exactly once, so the test
        // counts the lines rather than checking for one.
        ToolManagerBase.Single.MSGToAppeatNextTool();
        Host.Run(1);
        Assert.Equal(1, Host.Printed.Count(l => l == "Level1 OnCompleteToolShow"));

        Pointer.Tap(4.5f, 3.5f);
        Assert.True(Printed("[sound] one_taiyang_haqian"));
        Assert.Equal("Dahaha", Find("Boy").GetComponent<Animator>().CurrentState);

        // Another tap on the alarm, at its spot (3, -2), gives MakeFace after 1.5 s and then
        // ShowTeeth 0.6 s later.
        Pointer.Tap(3, -2);
        Host.Run(1.5f);
        Assert.Equal("MakeFace", Find("Boy").GetComponent<Animator>().CurrentState);
        Host.Run(0.6f);
        Assert.Equal("ShowTeeth", Find("Boy").GetComponent<Animator>().CurrentState);
    }
}
