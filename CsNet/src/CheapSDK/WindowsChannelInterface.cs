namespace CheapSDK
{
    /// <summary>
    /// The Windows channel's SDK; this Android build has none.
    /// </summary>
    public interface WindowsChannelInterface
    {
    }
}
