// Level 4, the countryside train: the train brings the children, the landscape and the placed
// ground pieces scroll.
using System.Linq;
using UnityEngine;
using Xunit;

public class Level4Tests : Play
{
    /// <summary>
    /// The apple tree is misdropped at (0, 0) before the ten placements. Two seconds run before
    /// each test.
    /// </summary>
    public Level4Tests()
    {
        LoadAndMisdrop("Level4", "L4Tree_apple", 0, 0);
        PlaceAll((-5.5f, 1), (-3, 1.5f), (-1, 1.5f), (3, -0.2f), (-6, -3.5f), (-4.5f, -3.5f), (0, 3.5f), (4, 2.5f), (1.5f, -2.5f), (2.5f, -2));
        Host.Run(2);
    }

    [Fact]
    public void TheTrainBringsTheChildrenAndATreeBloomsOnceAtATime()
    {
        Assert.True(ToolManagerBase.Single.getIsCompleteScene());
        Assert.Equal("idle", Find("L4Boy").GetComponent<Animator>().CurrentState);
        Assert.Equal("idle", Find("L4Girl").GetComponent<Animator>().CurrentState);
        Assert.NotNull(Find("train(Clone)"));
        Assert.Null(Find("L4TrainHead"));

        // A second tap one second after the first adds no sound, because a tree blooms only once
        // at a time. Eight seconds later the flower is gone. Taps on the tree and on its clone
        // then each sound again, giving 3 in all.
        TapAt("L4Tree_apple");
        Host.Run(1);
        TapAt("L4Tree_apple");
        Assert.Equal(1, Host.Printed.Count(l => l == "[sound] four_zhiwu_pengzhang"));
        Host.Run(1);
        Assert.NotNull(Find("flower(Clone)"));
        Host.Run(7);
        Assert.Null(Find("flower(Clone)"));
        TapAt("L4Tree_apple");
        TapAt("L4Tree_apple(Clone)");
        Assert.Equal(3, Host.Printed.Count(l => l == "[sound] four_zhiwu_pengzhang"));

        Host.Run(4);
        Assert.True(Printed("[sound] four_xiaonvhai_dianjixiao") || Printed("[sound] four_xiaonvhai_paoshaxiao"));
    }

    /// <summary>
    /// Taps wherever the named object is at this moment, because the placed ground pieces scroll.
    /// </summary>
    static void TapAt(string name) => Pointer.Tap(Find(name).transform.position.x, Find(name).transform.position.y);

    [Fact]
    public void TheScrollingLayersWrapWithoutAGap()
    {
        // 45 one-second steps. At each step both pairs of scrolling layers are checked.
        for (int i = 0; i < 45; i++)
        {
            Host.Run(1);
            foreach (var (name, length, wrap) in new[] { ("moveRoot", 21.36f, 20f), ("mClond", 14.24f, 14.24f) })
            {
                float a = Find(name + 1).transform.position.x, b = Find(name + 2).transform.position.x;
                // The two copies must stay one length apart (21.36 or 14.24, to two places).
                // Neither may go further left than its wrap point, -20 or -14.24, with 0.1 of
                // slack.
                Assert.Equal(length, Mathf.Abs(a - b), 2);
                Assert.True(Mathf.Min(a, b) >= -wrap - 0.1f);
            }
        }
        // After 45 s the tree is still 5.5 left of the hills, so placed pieces scroll with the
        // landscape.
        Assert.Equal(Find("hills").transform.position.x - 5.5f, Find("L4Tree_apple").transform.position.x, 2);
    }
}
