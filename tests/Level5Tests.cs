// Level 5, the beach: the premium lock on the boat, the crab's walk.
using UnityEngine;
using Xunit;

public class Level5Tests : Play
{
    /// <summary>
    /// Target spots of the nine pieces in arrival order. The first spot, (-5, -2.5), is the same
    /// one placed first in the lock test.
    /// </summary>
    static void Complete() =>
        PlaceAll((-5, -2.5f), (-2.6f, 0.5f), (-3.5f, 1), (-1.7f, 1), (3, -4), (0, -2.5f), (5, -1), (1.5f, -1), (5, 2));

    /// <summary>
    /// Sets the pointer, down or up, at a world point and runs one frame. This lets a press and its
    /// release be checked separately.
    /// </summary>
    static void Press(float x, float y, bool down)
    {
        Input.SetPointer(Host.WorldToScreen(new Vector3(x, y, 0)), down);
        Host.Frame();
    }

    [Fact]
    public void PiecesArePlacedTheBoatShowsTheLockAndTheBoatChanges()
    {
        LoadAndMisdrop("Level5", "L5BeachChair", 0, 3);
        PlaceAll((-5, -2.5f));
        // Holding on the piece waiting at the drop point shows the lock while the premium is not
        // owned. Releasing removes the lock.
        Press(5.5f, -4, true);
        Assert.NotNull(Find("Lock(Clone)"));
        Press(5.5f, -4, false);
        Assert.Null(Find("Lock(Clone)"));
        Host.Run(1.2f);
        PlaceAll((-2.6f, 0.5f), (-3.5f, 1), (-1.7f, 1), (3, -4), (0, -2.5f), (5, -1), (1.5f, -1), (5, 2));
        Assert.True(ToolManagerBase.Single.getIsCompleteScene());
        // Once the scene is complete, L5Quant0 is a child of boat_body. The tap at (-2.6, 0.5)
        // then removes boat_body and plays the change sound.
        Assert.Equal(Find("boat_body").transform, Find("L5Quant0").transform.parent);

        Pointer.Tap(-2.6f, 0.5f);
        Assert.Null(Find("boat_body"));
        Assert.True(Printed("[sound] five_chuan_bianhua"));
    }

    [Fact]
    public void WithThePremiumOwnedThereIsNoLock()
    {
        // The product is granted before loading and revoked in finally, so the owned state does
        // not carry over into other tests.
        AppStore.Store.GrantForTest("unlock.beachouting.example", "game_unlock", true);
        try
        {
            Load("Level5");
            Assert.True(Printed("game_unlock owned"));
            Host.Run(1);
            PlaceAll((-5, -2.5f));
            Press(5.5f, -4, true);
            Assert.Null(Find("Lock(Clone)"));
            Press(5.5f, -4, false);
        }
        finally { AppStore.Store.GrantForTest("unlock.beachouting.example", "game_unlock", false); }
    }

    [Fact]
    public void TheCrabTurnsAtTheEdgesOfTheShore()
    {
        Load("Level5");
        Host.Run(1);
        Complete();
        var crab = Find("L5Crab").transform;
        float min = 99, max = -99;
        // 600 steps of 0.1 s (one minute) track the crab's x range. The right end must pass 7 but
        // stay under 8.2. The left end must get below 2.1 but not past -8.2.
        for (int i = 0; i < 600; i++)
        {
            Host.Run(0.1f);
            min = Mathf.Min(min, crab.position.x);
            max = Mathf.Max(max, crab.position.x);
        }
        Assert.True(max > 7 && max < 8.2f, "max " + max);
        Assert.True(min < 2.1f && min > -8.2f, "min " + min);
    }
}
