using System.IO;
using UnityEngine;

/// <summary>
/// The game's log file under Application.persistentDataPath; HandleLog has the signature of
/// Unity's log callback.
/// </summary>
public static class FileLogger
{
    public static string LogPath
    {
        get { return Path.Combine(Application.persistentDataPath, "game.log"); }
    }

    public static void HandleLog(string logString, string stackTrace, LogType type)
    {
        string line = "[" + type + "] " + logString + "\n";
        if (!string.IsNullOrEmpty(stackTrace))
        {
            line += stackTrace + "\n";
        }
        File.AppendAllText(LogPath, line);
    }
}
