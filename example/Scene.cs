/*
 * Builds a small scene on the stub engine and runs it: Load resets Engine, then creates a tagged
 * player with body, collider, movement and health, a rock spawner with one spawn point per given x
 * and a rock prototype, and a score text. Play runs fixed 0.02 s frames, and Main plays one second
 * per input line.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// The start: does the Unity editor's part, building the scene and playing it.
public static class Scene
{
    public static GameObject player;
    public static Text text;

    public static void Load(params float[] spawnX)
    {
        Engine.Reset();
        player = new GameObject { tag = "player" };
        player.AddComponent<Rigidbody2D>();
        player.AddComponent<Collider2D>();
        player.AddComponent<playerMovement>().speed = 5;
        var spawner = new GameObject().AddComponent<rock>();
        spawner.playerHealth = player.AddComponent<playerHealth>();
        spawner.spawnPoints = spawnX.Select(x => new Transform { position = new Vector2(x, 0) }).ToArray();
        spawner.Shadow = new GameObject();
        // The prototype is never added to Engine.scene, so Rocks counts only spawned copies.
        spawner.Enemy = new GameObject { tag = "rock" };
        spawner.Enemy.AddComponent<Collider2D>();
        spawner.Enemy.AddComponent<rockDamage>();
        text = new GameObject().AddComponent<Text>();
        text.gameObject.AddComponent<scoringManager>().scoreText = text;
        Engine.scene.AddRange(new[] { player, spawner.gameObject, text.gameObject });
    }

    public static int Rocks() => Engine.scene.Count(g => g.tag == "rock");

    public static void Play(float seconds)
    {
        // Fifty frames a second, rounded: 3.9 s gives 195 frames.
        for (var frame = 0; frame < MathF.Round(seconds * 50); frame++)
        {
            Engine.Frame(0.02f);
        }
    }

    static void Main()
    {
        Load(-3, 0, 3);
        while (Console.ReadLine() is string line)
        {
            // Each line needs two numbers separated by one space; fewer throws.
            var axes = line.Split(' ');
            Input.axes["Horizontal"] = float.Parse(axes[0]);
            Input.axes["Vertical"] = float.Parse(axes[1]);
            Play(1);
            Console.WriteLine($"{Engine.time:0}s player {player.transform.position} health {player.GetComponent<playerHealth>().currentHealth} rocks {Rocks()} {text.text}");
        }
    }
}
