// Pointer input in world coordinates, turned into the screen pixels that the engine reads.
using UnityEngine;

public static class Pointer
{
    static void At(float x, float y, bool down)
    {
        Input.SetPointer(Host.WorldToScreen(new Vector3(x, y, 0)), down);
        Host.Frame();
    }

    /// <summary>Press on one frame, release on the next.</summary>
    public static void Tap(float x, float y)
    {
        At(x, y, true);
        At(x, y, false);
    }

    /// <summary>Press, move over a few frames, release.</summary>
    public static void Drag(float x1, float y1, float x2, float y2)
    {
        const int steps = 10;
        for (int i = 0; i <= steps; i++) At(x1 + (x2 - x1) * i / steps, y1 + (y2 - y1) * i / steps, true);
        At(x2, y2, false);
    }
}
