/*
 * Drives Scene through whole frames with xUnit, each test starting with Load so engine state
 * begins fresh.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class Tests
{
    [Fact]
    public void AxesSteerThePlayerAtItsSpeed()
    {
        Scene.Load(3);
        Input.axes["Horizontal"] = 1;
        Scene.Play(1);
        // Speed 5 for one second from x 0 gives 5, within three decimals.
        Assert.Equal(5, Scene.player.transform.position.x, 3);
    }

    [Fact]
    public void RockLandsWhereItsShadowWasAndScoresAfterItsLifetime()
    {
        scoringManager.score = 1; // left over from an earlier run
        Scene.Load(3);
        // The first rock appears between 3.9 and 4.1 seconds.
        Scene.Play(3.9f);
        Assert.Equal(0, Scene.Rocks());
        Scene.Play(0.2f);
        Assert.Equal(3, Engine.scene.Single(g => g.tag == "rock").transform.position.x);
        Scene.Play(10);
        Assert.Equal("Rocks Dodged : 1", Scene.text.text);
    }

    [Fact]
    public void RockOnThePlayerEndsTheRun()
    {
        Scene.Load(0);
        Scene.Play(4.1f);
        Assert.Equal(0, Scene.player.GetComponent<playerHealth>().currentHealth);
        Input.axes["Horizontal"] = 1;
        Scene.Play(6);
        // With health at 0 the player no longer moves, while rocks keep spawning.
        Assert.Equal(0, Scene.player.transform.position.x);
        Assert.Equal(3, Scene.Rocks());
    }
}
