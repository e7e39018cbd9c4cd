/*
 * Each test rebuilds the scene with Example.Load, runs the scene loop for a set time and checks
 * one outcome: three blobs spawned, the player's velocity toward the mouse, and an eaten blob
 * hidden, then removed.
 */
using UnityEngine;
using Xunit;

public class GameTests
{
    [Fact]
    public void BlobsSpawn()
    {
        Example.Load();
        Scene.active.Run(3.5f);
        Assert.Equal(3, Scene.active.objects.FindAll(o => o.CompareTag("Blob")).Count);
    }

    [Fact]
    public void SlimeIsPulledTowardMouse()
    {
        var player = Example.Load();
        // With z 0, the camera offset puts this point at world (100, 0, -10).
        Input.mousePosition = new(100, 0, 0);
        Scene.active.Run(1);
        Assert.Equal(new Vector3(10, 0, 0), player.GetComponent<Rigidbody>().velocity);
    }

    [Fact]
    public void TouchingBlobEatsIt()
    {
        var player = Example.Load();
        Scene.active.Run(1.5f);
        var blob = Scene.active.objects.Find(o => o.CompareTag("Blob"));
        player.GetComponent<PlayerController>().OnTriggerEnter(blob.GetComponent<Collider>());
        Assert.False(blob.GetComponent<MeshRenderer>().enabled);
        Assert.False(blob.GetComponent<Collider>().enabled);
        Scene.active.Run(10.1f);
        Assert.DoesNotContain(blob, Scene.active.objects);
    }
}
