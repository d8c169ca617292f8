using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game at Title, as Host's Main does, with its own PlayerPrefs file, and
/// drives it with the commands a user types.
/// </summary>
public abstract class GameTest : IDisposable
{
    protected readonly string PrefsFile = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".json");

    protected GameTest()
    {
        Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", PrefsFile);
        Program.Boot();
        Engine.Seed(1);
    }

    /// <summary>A save as the first launch makes it (the three input configs on), then changed.</summary>
    protected static SaveData NewSave(Action<SaveData> change)
    {
        var save = new SaveData { configAutoShot = true, configBombQuick = true, configBombDouble = true };
        change(save);
        return save;
    }

    /// <summary>Launches the program again from this save, at Title or straight at another scene.</summary>
    protected void StartWith(SaveData save, string scene = null)
    {
        File.WriteAllText(PrefsFile, System.Text.Json.JsonSerializer.Serialize(
            new System.Collections.Generic.Dictionary<string, string> { ["KEY_SAVE_DATA01"] = JsonUtility.ToJson(save) }));
        SaveDataManager.saveData = null;
        Program.Boot();
        Engine.Seed(1);
        if (scene == null) return;
        SceneManager.LoadScene(scene);
        Engine.ApplySceneLoad();
    }

    protected void StartWith(Action<SaveData> change) => StartWith(NewSave(change));

    /// <summary>Title → Stage → the weapon → the stage card (→ the partner in world 1) → StageBattle.</summary>
    protected static void StartStage(string card, string shot = "LINNER", string partner = "TOURIST")
    {
        Run("frames 160", "tap CanvasTitle.TapModeSelect Stage", "tap CanvasTitle.TapModeSelect Stage", "frames 2",
            "tap CanvasMenuWeapon.TriggerCardSelect " + shot, "tap CanvasMenuWeapon.TriggerCardSelect " + shot, "frames 30",
            "tap CanvasMenuStage.TriggerCardSelect " + card, "tap CanvasMenuStage.TriggerCardSelect " + card, "frames 30");
        if (string.CompareOrdinal(card, "Button15D") <= 0)
            Run("tap CanvasMenuPartner.TriggerCardSelect " + partner, "tap CanvasMenuPartner.TriggerCardSelect " + partner);
        Run("frames 2");
        Assert.Equal("StageBattle", Scene);
    }

    /// <summary>Runs the commands and returns what they printed.</summary>
    protected static string Run(params string[] lines)
    {
        var output = new StringWriter();
        foreach (var line in lines) Commands.Run(line, output);
        return output.ToString();
    }

    /// <summary>Runs the commands and returns what they printed, Debug.Log and the ad line included.</summary>
    protected static string Printed(params string[] lines)
    {
        var output = new StringWriter();
        TextWriter console = Console.Out;
        Console.SetOut(output);
        try { foreach (var line in lines) Commands.Run(line, output); }
        finally { Console.SetOut(console); }
        return output.ToString();
    }

    protected static SaveData Save => SaveDataManager.saveData;
    protected static string Scene => SceneManager.GetActiveScene().name;

    /// <summary>The save data as the PlayerPrefs file holds it.</summary>
    protected SaveData SavedOnDisk()
    {
        var prefs = System.Text.Json.JsonSerializer.Deserialize<System.Collections.Generic.Dictionary<string, string>>(File.ReadAllText(PrefsFile));
        return JsonUtility.FromJson<SaveData>(prefs["KEY_SAVE_DATA01"]);
    }

    public void Dispose()
    {
        Assert.Equal(0, Engine.ErrorCount);
        File.Delete(PrefsFile);
    }
}
