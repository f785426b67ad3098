// Level 2, the bathroom: pieces become working objects that act on the baby; bubbles pop.
using System.Linq;
using UnityEngine;
using Xunit;

public class Level2Tests : Play
{
    /// <summary>
    /// Each test starts with the level loaded and one second run before its first drag or
    /// placement.
    /// </summary>
    public Level2Tests()
    {
        Load("Level2");
        Host.Run(1);
    }

    /// <summary>
    /// Target spots of the six pieces in arrival order, handed to PlaceAll. After this call the
    /// scene counts as complete.
    /// </summary>
    static void Complete() => PlaceAll((-5, 2), (-3, 3.5f), (3, 3.5f), (5, 2), (-5, -2.5f), (2.5f, -3));

    [Fact]
    public void PiecesPlacedCompleteTheSceneAndTheTowelWashesTheBaby()
    {
        // Dropped at (0, 3), off its spot, the towel piece is back on the drop point at z -2 after
        // 1.2 s.
        Pointer.Drag(5.5f, -4, 0, 3);
        Host.Run(1.2f);
        Assert.Equal(new Vector3(5.5f, -4, -2), Find("L2Towel").transform.position);
        Complete();
        Assert.True(ToolManagerBase.Single.getIsCompleteScene());
        Assert.Null(Find("L2Towel"));
        Assert.NotNull(Find("Towel"));
        Assert.True(Find("PaoPaoIdle").GetComponent<ParticleSystem>().isPlaying);

        // The tap on (-5, 2) starts the washing and hides the towel. A tap on (-3, 3.5) during it
        // leaves the baby's state unchanged. After 2.5 s the towel shows again and the baby is
        // back to DoNothing.
        Pointer.Tap(-5, 2);
        Assert.Equal("L2_xilian", Find("Baby").GetComponent<Animator>().CurrentState);
        Assert.False(Find("Towel").GetComponent<SpriteRenderer>().enabled);
        Pointer.Tap(-3, 3.5f);
        Assert.Equal("L2_xilian", Find("Baby").GetComponent<Animator>().CurrentState);
        Host.Run(2.5f);
        Assert.True(Find("Towel").GetComponent<SpriteRenderer>().enabled);
        Assert.Equal("DoNothing", Find("Baby").GetComponent<Animator>().CurrentState);
    }

    [Fact]
    public void OneTapPopsOneBubbleAndTheBabyBelowIsNotTouched()
    {
        Complete();
        var bubbles = Find("PaoPaoIdle").GetComponent<ParticleSystem>();
        bubbles.Stop();
        // Two equal bubbles at the same point, in front of the baby. One tap must remove just one
        // of them, play one pop sound and leave the baby's state alone.
        var two = Enumerable.Repeat(new ParticleSystem.Particle { position = new Vector3(0, 0.8f, 0), lifetime = 5, size = 0.6f }, 2).ToArray();
        bubbles.SetParticles(two, 2);
        Pointer.Tap(0, 0.8f);
        Assert.Equal(1, bubbles.particleCount);
        Assert.Equal(1, Host.Printed.Count(l => l == "[sound] two_paopao_baozha"));
        Assert.Equal("DoNothing", Find("Baby").GetComponent<Animator>().CurrentState);
    }
}
