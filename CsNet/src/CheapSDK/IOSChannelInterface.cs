namespace CheapSDK
{
    /// <summary>
    /// The iOS channel's SDK; this Android build has none.
    /// </summary>
    public interface IOSChannelInterface
    {
        void Login();
        void Logout();
    }
}
