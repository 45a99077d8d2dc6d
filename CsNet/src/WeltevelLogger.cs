/// <summary>
/// The SDK side's log; its messages land in the same log file as the rest.
/// </summary>
public static class WeltevelLogger
{
    public static void info(string message)
    {
        Debugger.Log(message);
    }
}
