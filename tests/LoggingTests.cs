/*
 * Checks that each logger writes to the one log file with its level in brackets, formats only when
 * arguments are given, and puts an exception's stack trace on its own line.
 */
using Xunit;

public class LoggingTests : EngineTest
{
    [Fact]
    public void EachLevelReachesTheLogFile()
    {
        Debugger.Log("loaded {0} of {1}", 3, 4);
        Debugger.Log("{no arguments}");
        Debugger.LogWarning("slow");
        LuaDebugger.LogError("bad {0}", "script");
        WeltevelLogger.info("sdk ready");
        FileLogger.HandleLog("crash", "at Main()", UnityEngine.LogType.Exception);

        Assert.Equal(new[] { "[Log] loaded 3 of 4", "[Log] {no arguments}", "[Warning] slow", "[Error] bad script", "[Log] sdk ready", "[Exception] crash", "at Main()" }, LogLines());
    }
}
