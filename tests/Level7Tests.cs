// Level 7, the island: the ring and the board become the children, the girl is heard only in view;
// the ship's shots.
using UnityEngine;
using Xunit;

public class Level7Tests : Play
{
    /// <summary>
    /// The searover is misdropped at (0, 1), nine pieces are placed, and one second runs before
    /// each test.
    /// </summary>
    public Level7Tests()
    {
        LoadAndMisdrop("Level7", "L7Searover", 0, 1);
        PlaceAll((-4, 2), (0, 4), (5.5f, 1), (-1, -4), (2, -2), (4, -1.5f), (-3, -3), (-5.5f, -1.5f), (0, -1));
        Host.Run(1);
    }

    [Fact]
    public void TheRingAndTheBoardBecomeTheChildrenAndTheDolphinJumps()
    {
        Assert.True(ToolManagerBase.Single.getIsCompleteScene());
        Assert.Null(Find("L7SwimRing"));
        Assert.Null(Find("L7SurfBoard"));
        // The placed ring and board are gone, and the boy stands on the last spot, (0, -1), at z
        // -1.
        Assert.Equal(new Vector3(0, -1, -1), Find("L7Boy").transform.position);
        Assert.Equal("girl_yy", Find("L7Girl").GetComponent<Animator>().CurrentState);

        Pointer.Tap(2, -2);
        Host.Run(2);
        // Two seconds after the tap on (2, -2), the dolphin's water is 2.56 left of the tap point,
        // checked to three places.
        Assert.Equal(2 - 2.56f, Find("dolphin_water").transform.position.x, 3);

        var girl = Find("L7Girl").transform.position;
        // The girl is tapped where she is now. She shows girl_haitun after 1 s, is back to girl_yy
        // 5 s later, and is then between 1.5 and 4.5 on x.
        Pointer.Tap(girl.x, girl.y);
        Host.Run(1);
        Assert.Equal("girl_haitun", Find("L7Girl").GetComponent<Animator>().CurrentState);
        Host.Run(5);
        Assert.Equal("girl_yy", Find("L7Girl").GetComponent<Animator>().CurrentState);
        Assert.InRange(Find("L7Girl").transform.position.x, 1.5f, 4.5f);
    }

    [Fact]
    public void TheGirlSwimsSilentlyWhileOutOfView()
    {
        int heard = 0, framesOut = 0, framesRight = 0;
        // 25 × 60 single frames. The counts below treat 60 frames as one second and take the view
        // as 7.5 either side of 0, with 0.05 of slack.
        for (int i = 0; i < 25 * 60; i++)
        {
            int before = Host.Printed.Count;
            Host.Frame();
            float x = Find("L7Girl").transform.position.x;
            bool inView = Mathf.Abs(x) <= 7.5f + 0.05f;
            if (!inView) framesOut++;
            if (x > 7.5f) framesRight++;
            // IndexOf starts at the count taken before the frame, so only lines printed in this
            // frame are searched. Each time her sound is printed, she must be in view.
            if (Host.Printed.IndexOf("[sound] seven_xiaonvhai_daijiyouyong", before) >= 0) { Assert.True(inView); heard++; }
        }
        // She must be out of view for more than 120 frames, pass the right edge at least once and
        // be heard more than three times.
        Assert.True(framesOut > 2 * 60 && framesRight > 0 && heard > 3);
    }

    [Fact]
    public void TheShipFiresAnEggFirstThenRibbons()
    {
        Pointer.Tap(-4, 2);
        Host.Run(1.2f);
        Assert.True(Printed("[sound] seven_haidaochuan_jidan"));
        // Bit 0 of GGState is clear 1.2 s after the first shot and set again 2 s later.
        Assert.Equal(0, SCTouchBaseRoot2D.GGState & 1);
        Host.Run(2);
        Assert.Equal(1, SCTouchBaseRoot2D.GGState & 1);

        // The log is cleared so the second shot is checked alone: ribbons, not an egg. Together
        // with the third tap straight after it, only one kaipao sound may be printed.
        Host.Printed.Clear();
        Pointer.Tap(-4, 2);
        Host.Run(2.5f);
        Assert.True(Printed("[sound] seven_haidaochuan_yanhua"));
        Assert.False(Printed("[sound] seven_haidaochuan_jidan"));
        Pointer.Tap(-4, 2);
        Assert.Single(Host.Printed.FindAll(l => l == "[sound] seven_haidaochuan_kaipao"));
    }
}
