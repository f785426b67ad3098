// Test helper: a fresh engine with the example's scenes, and what it printed.
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Play
{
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

    protected static bool Printed(string line) => Host.Printed.Contains(line);

    protected static GameObject Find(string name) => Host.Objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
}
