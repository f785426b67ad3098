// The touch dispatch of SCTouchBaseRoot2D that every job rests on.
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>
/// Two 1×1 recorder boxes are built, one at the origin and one three units right, and a camera at z
/// -10 maps world points to the screen. Each pointer sample runs one frame, so the recorded
/// callbacks show what SCTouchBaseRoot2D sent for each press, move and release. The tests cover hit
/// selection, state masks and touch listeners.
/// </summary>
public class TouchDispatchTests : Play
{
    /// <summary>
    /// Returns true from every callback and keeps their order in Seen.
    /// </summary>
    class Recorder : SCTouchBase2D
    {
        public readonly List<string> Seen = new List<string>();
        public override bool OnTouchDown(Vector3 T) { Seen.Add("down"); return true; }
        public override bool OnTouchMove(Vector3 T) { Seen.Add("move"); return true; }
        public override bool OnTouchUp(Vector3 T) { Seen.Add("up"); return true; }
    }

    /// <summary>
    /// Counts how often it is asked about a press and answers with Take.
    /// </summary>
    class Listener : EventListenerTouch
    {
        public bool Take;
        public int Asked;
        public bool ListenerTouchDown(Vector3 T) { Asked++; return Take; }
    }

    readonly Recorder a, b;

    public TouchDispatchTests()
    {
        var cam = new GameObject("Main Camera") { tag = "MainCamera" };
        cam.AddComponent<Camera>().transform.position = new Vector3(0, 0, -10);
        a = Scenes.Box(new GameObject("a"), 1, 1).AddComponent<Recorder>();
        b = Scenes.Box(new GameObject("b"), 1, 1).AddComponent<Recorder>();
        b.transform.position = new Vector3(3, 0, 0);
        Host.Frame();
    }

    /// <summary>
    /// Each call is one frame: a held pointer is a press or a move, and a released one ends the
    /// touch.
    /// </summary>
    static void Pointer(float x, float y, bool down)
    {
        Input.SetPointer(Host.WorldToScreen(new Vector3(x, y, 0)), down);
        Host.Frame();
    }

    [Fact]
    public void PressReachesTheColliderUnderThePointerAndItsDragFollows()
    {
        Pointer(0, 0, true);
        // The move to 0.2 stays inside a's box, and b at x 3 is never hit.
        Pointer(0.2f, 0, true);
        Pointer(0.2f, 0, false);
        Assert.Equal(new[] { "down", "move", "up" }, a.Seen);
        Assert.Empty(b.Seen);
    }

    [Fact]
    public void StateMasksRefuseAPressButNotADragAlreadyStarted()
    {
        // Under custom state 4, a gets neither the press nor the release.
        a.SetStateCustom(4);
        Pointer(0, 0, true);
        Pointer(0, 0, false);
        Assert.Empty(a.Seen);

        a.SetStateRunning();
        Pointer(0, 0, true);
        // The global mode is changed after the press has been taken, yet the move and the release
        // still reach a.
        SCTouchBaseRoot2D.SetCustomMode(2);
        Pointer(0.1f, 0, true);
        Pointer(0.1f, 0, false);
        Assert.Equal(new[] { "down", "move", "up" }, a.Seen);
    }

    [Fact]
    public void AListenerThatAnswersTrueTakesThePressBeforeAnyCollider()
    {
        var listener = new Listener { Take = true };
        // At priority -60 the listener is asked first; answering true takes the press and its
        // release, so a records nothing.
        SCTouchBaseRoot2D.RegisterListenerTouch(listener, -60);
        try
        {
            Pointer(0, 0, true);
            Pointer(0, 0, false);
            Assert.Equal(1, listener.Asked);
            Assert.Empty(a.Seen);

            // Once it answers false the press falls through to a, which sees down and up with no
            // move in between.
            listener.Take = false;
            Pointer(0, 0, true);
            Pointer(0, 0, false);
            Assert.Equal(new[] { "down", "up" }, a.Seen);
        }
        finally { SCTouchBaseRoot2D.RegisterListenerTouch(null, -60); }
    }
}
