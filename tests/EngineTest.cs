using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the engine's part: reads what leaves the process (the calls into Java, Lua, the animator
/// and the speakers) and the log file, and leaves the scene and the device as it found them.
/// </summary>
public abstract class EngineTest : IDisposable
{
    private readonly TextWriter console = Console.Out;
    private readonly StringWriter output = new StringWriter();

    protected EngineTest()
    {
        Console.SetOut(output);
        File.Delete(FileLogger.LogPath);
    }

    /// <summary>The lines written for calls that left the process since the last read.</summary>
    protected string[] Calls()
    {
        string[] lines = output.ToString().Split('\n').Select(l => l.TrimEnd('\r')).Where(l => Regex.IsMatch(l, "^(java|lua|animator|audio) ")).ToArray();
        output.GetStringBuilder().Clear();
        return lines;
    }

    protected static string[] LogLines()
    {
        return File.Exists(FileLogger.LogPath) ? File.ReadAllLines(FileLogger.LogPath) : new string[0];
    }

    /// <summary>As the first scene loads: the "GameMain" object with GameMain, started.</summary>
    protected static GameObject StartGame()
    {
        GameObject main = new GameObject("GameMain");
        main.AddComponent<GameMain>();
        main.SendMessage("Start");
        return main;
    }

    protected static void Frame(GameObject go, float deltaTime)
    {
        Time.deltaTime = deltaTime;
        go.SendMessage("Update");
    }

    public virtual void Dispose()
    {
        Console.SetOut(console);
        foreach (GameObject go in SceneManager.GetActiveScene().GetRootGameObjects())
        {
            UnityEngine.Object.Destroy(go);
        }
        AndroidJavaObject.Answers.Clear();
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        Application.platform = RuntimePlatform.Android;
        Screen.width = 1920;
        Screen.height = 1080;
        Time.deltaTime = Time.time = Time.timeSinceLevelLoad = 0;
        GameMain.IsOverSeas = false;
    }
}
