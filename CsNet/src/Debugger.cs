/*
 * Formats log messages and hands them to FileLogger.HandleLog tagged with a Unity LogType of Log,
 * Warning or Error. LuaDebugger.LogError forwards its arguments unchanged to Debugger.LogError, so
 * both reach the same sink.
 */
using UnityEngine;

/// <summary>
/// 游戏内调试工具.
/// </summary>
static public class Debugger
{
    static public System.Collections.ArrayList LMTstrList = new System.Collections.ArrayList();
    static public bool LMTlock = false;

    static public void Log(string str, params object[] args)
    {
        // string.Format runs only when arguments are given, so a bare message such as "{x}" passes
        // through untouched; with arguments, unmatched braces make string.Format throw
        // FormatException.
        if (null != args && args.Length > 0)
            str = string.Format(str, args);

        FileLogger.HandleLog(str, string.Empty, LogType.Log);
    }

    static public void LogWarning(string str, params object[] args)
    {
        if (null != args && args.Length > 0)
            str = string.Format(str, args);

        FileLogger.HandleLog(str, string.Empty, LogType.Warning);
    }

    static public void LogError(string str, params object[] args)
    {
        if (null != args && args.Length > 0)
            str = string.Format(str, args);

        FileLogger.HandleLog(str, string.Empty, LogType.Error);
    }

    static public void BeginProfileSample(string title)
    {
        if (Debug.isDebugBuild)
        {
        }
    }

    static public void EndProfileSample()
    {
        if (Debug.isDebugBuild)
        {
        }
    }
}

static public class LuaDebugger
{
    static public void LogError(string str, params object[] args)
    {
        Debugger.LogError(str, args);
    }
}
