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

    protected GameTest(string prefsJson = null)
    {
        if (prefsJson != null) File.WriteAllText(PrefsFile, prefsJson);
        Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", PrefsFile);
        Program.Boot();
        Engine.Seed(1);
    }

    /// <summary>Runs the commands and returns what they printed.</summary>
    protected static string Run(params string[] lines)
    {
        var output = new StringWriter();
        foreach (var line in lines) Commands.Run(line, output);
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
