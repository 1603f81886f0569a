using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the host's part: loads a scene afresh and builds what it would hold.</summary>
static class Host
{
    public static void Load(string scene)
    {
        Application.LoadLevel(scene);
        PlayerPrefs.DeleteAll();
    }

    public static T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

    public static void Run(float seconds)
    {
        for (var i = 0; i < Math.Round(seconds / 0.02f); i++) Engine.Frame(0.02f);
    }

    /// <summary>What the action prints, line by line as the engine logs it.</summary>
    public static string Output(Action action)
    {
        var writer = new StringWriter();
        var console = Console.Out;
        Console.SetOut(writer);
        try { action(); }
        finally { Console.SetOut(console); }
        return writer.ToString().Trim();
    }

    /// <summary>A flying level as its scene holds it, after its first frame.</summary>
    public static GameManagerFunc FlyingLevel(string scene, int taraqi = 0, int total = 0, int best = 0)
    {
        Load(scene);
        PlayerPrefs.SetInt("taraqi", taraqi);
        PlayerPrefs.SetInt("AtolLunmber", total);
        PlayerPrefs.SetInt("AwalLunmber", best);
        var manager = new GameObject("GameManager");
        var game = manager.AddComponent<GameManagerFunc>();
        game.scoreUI = Add<Text>("Score");
        game.grandTotalUI = Add<Text>("GrandTotalScore");
        new GameObject("TaraqiText");
        game.pipePassAudioSource = manager.AddComponent<AudioSource>();
        game.pipePassClip = new AudioClip();
        game.milestoneGrandTotal = 50;
        game.milestoneLevel2Score = 10;
        game.sceneOnGameOver = "GameOver";
        game.sceneOnGameOverLevel1b = "GameOver1b";
        game.sceneOnGameOverLevel2 = "GameOver2";
        game.mainMenuName = "Menu_StartGame";
        game.onNewsButton = "https://example.org/news";
        new GameObject("SubjectParent").AddComponent<SubjectMotion>();
        Engine.Frame(0.02f);
        return game;
    }
}
