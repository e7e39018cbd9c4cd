// Does Unity's part: loads the scene and plays it.
using System;
using UnityEngine;

public static class Example
{
    public static GameObject Load()
    {
        // A fresh scene drops the objects and coroutines of any earlier call, so repeated loads
        // start empty.
        Scene.active = new();
        var player = new GameObject { tag = "Player" };
        player.AddComponent<Rigidbody>();
        player.AddComponent<PlayerController>();
        var blob = new GameObject { tag = "Blob" }; // a prefab: not added
        blob.AddComponent<Collider>();
        blob.AddComponent<ParticleSystem>();
        blob.AddComponent<AudioSource>();
        blob.AddComponent<MeshRenderer>();
        var game = new GameObject { tag = "GameController" }.AddComponent<GameController>();
        // Both fields are set before Add, which sends Start to the controller at once.
        game.blobs = [blob];
        game.player = player;
        Scene.active.Add(player);
        Scene.active.Add(game.gameObject);
        return player;
    }

    public static void Main(string[] args)
    {
        Load();
        // With two arguments they give the mouse x and y; z 10 lands at world z 0 after the
        // camera's -10 offset.
        if (args.Length == 2)
            Input.mousePosition = new(float.Parse(args[0]), float.Parse(args[1]), 10);
        Scene.active.Run(3);
        foreach (var obj in Scene.active.objects)
            Console.WriteLine($"{obj.tag} {obj.transform.position}");
    }
}
