// A piece dragged onto its shadow is placed; dropped elsewhere it flies back.
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// A small scene is built in code with a camera, two 1×1 pieces stacked at (4, -3), each with its
/// own inactive shadow, and a manager listing the pieces in show order. The manager shows the first
/// piece and its shadow. A drag then either snaps the piece onto the shadow and brings out the
/// second piece, or sends it back to its start.
/// </summary>
public class PieceTests : Play
{
    GameObject first, second, shadow;

    public PieceTests()
    {
        Host.RegisterScene("Pieces", () =>
        {
            var cam = Scenes.Obj("Main Camera", 0, 0, -10);
            cam.tag = "MainCamera";
            cam.AddComponent<Camera>();
            // The fields keep the built objects so the tests can check them after the scene has
            // loaded.
            shadow = Scenes.Obj("shadow", -2, 1).Inactive();
            first = Scenes.Box(Scenes.Obj("first", 4, -3), 1, 1).With<L7TouchBase>().Inactive();
            first.GetComponent<L7TouchBase>().Shadow = shadow;
            second = Scenes.Box(Scenes.Obj("second", 4, -3), 1, 1).With<L7TouchBase>().Inactive();
            second.GetComponent<L7TouchBase>().Shadow = Scenes.Obj("shadow2", 2, 2).Inactive();
            Scenes.Obj("manager").AddComponent<ToolManagerEveryLevelBase>().showToolList = new[] { first, second };
        });
        Load("Pieces");
        // After 0.6 s only the first piece and its shadow are active.
        Host.Run(0.6f);
    }

    [Fact]
    public void APieceDroppedOnItsShadowIsPlacedAndTheNextOneShows()
    {
        Assert.True(first.activeSelf && shadow.activeSelf && !second.activeSelf);
        // The drop lands 0.2 and 0.3 away from the shadow at (-2, 1), close enough for the piece
        // to snap exactly onto it.
        Pointer.Drag(4, -3, -1.8f, 1.3f);
        Host.Run(0.5f);
        Assert.Equal(new Vector3(-2, 1, 0), first.transform.position);
        Assert.False(shadow.activeSelf);
        Assert.Contains("[sound] tiezi_daojufanghao", Host.Printed);
        Host.Run(1.5f);
        Assert.True(second.activeSelf);
        // The appear sound is printed twice, once for each piece shown.
        Assert.Equal(2, Host.Printed.Count(l => l == "[sound] tiezi_daojutanchu"));
        Assert.DoesNotContain(Host.Printed, l => l.EndsWith("OnCompleteToolShow"));
    }

    [Fact]
    public void APieceDroppedElsewhereFliesBackAndStaysCurrent()
    {
        // (0, 3) is far from the shadow: the release sound plays, and within 1.2 s the piece is
        // back at (4, -3) and is still the current piece.
        Pointer.Drag(4, -3, 0, 3);
        Assert.Contains("[sound] tiezi_daojusongkai", Host.Printed);
        Host.Run(1.2f);
        Assert.Equal(new Vector3(4, -3, 0), first.transform.position);
        Assert.True(shadow.activeSelf);
        Assert.False(second.activeSelf);
    }
}
