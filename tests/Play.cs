// Test helper: a fresh engine with the example's scenes, and what it printed.
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Play : System.IDisposable
{
    /// <summary>A script's exception, or an error the engine logs, fails the test that ran it.</summary>
    public void Dispose() => Assert.DoesNotContain(Host.Printed, l => l.StartsWith("EXCEPTION") || l.StartsWith("ERROR"));

    protected Play()
    {
        Host.Echo = false;
        Host.Reset();
        Scenes.Register();
        SCTouchBaseRoot2D.SetRunningMode();
    }

    protected static void Load(string scene)
    {
        Host.LoadScene(scene);
        Host.Frame();
    }

    /// <summary>Loads a level and drops its first piece off its shadow: it flies back to the corner.</summary>
    protected static void LoadAndMisdrop(string scene, string first, float x, float y)
    {
        Load(scene);
        Host.Run(1);
        Pointer.Drag(5.5f, -4, x, y);
        Host.Run(1.2f);
        Assert.Equal(new Vector3(5.5f, -4, -2), Find(first).transform.position);
    }

    /// <summary>Drags each piece in turn from the bottom-right corner onto its spot.</summary>
    protected static void PlaceAll(params (float x, float y)[] spots)
    {
        foreach (var s in spots)
        {
            Pointer.Drag(5.5f, -4, s.x, s.y);
            Host.Run(2.5f);
        }
    }

    protected static bool Printed(string line) => Host.Printed.Contains(line);

    protected static GameObject Find(string name) => Host.Objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
}
