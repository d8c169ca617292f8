// The start program: does the Unity player's part. Boot loads the Title scene; Main then reads
// commands from standard input, one a line, until its end.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
    private static bool subscribed;

    public static void Main()
    {
        Boot();
        string line;
        while ((line = Console.In.ReadLine()) != null)
        {
            Commands.Run(line, Console.Out);
        }
        Console.Out.Flush();
    }

    /// <summary>A fresh engine with the Title scene loaded (its objects built, not yet started).</summary>
    public static void Boot()
    {
        Engine.Reset();
        Engine.PrefabFactory = Prefabs.Make;
        if (!subscribed)
        {
            SceneManager.sceneLoaded += (scene, mode) => Scenes.Build(scene.name);
            subscribed = true;
        }
        SceneManager.LoadScene("Title");
        Engine.ApplySceneLoad();
    }
}
