namespace CheapSDK
{
    /// <summary>
    /// The Android channel's SDK: account, payment, role data and channel queries.
    /// </summary>
    public interface AndroidChannelInterface
    {
        void Login();
        void SwitchUser();
        void Logout();
        void Purchase(int price, string productName, string productId, string appName, string appUserName, string appUserId, string appUserLevel, string cpInfoName, string serverId, string ext);
        void SubmitExtendData(string roleId, string roleName, string roleLevel, string zoneId, string zoneName, string roleCTime, string roleLevelMTime, string subType);
        void SetServerID(string serverId);
        string GetUserId();
        string GetPlatformId();
        string GetAPPID();
        string GetChannel();
        string GetUserExt();
        string GetUserToken();
        string GetChannelNoLogin();
        void PlayerCenter(string serverId, string serverName, string roleId, string roleName);
        bool CanShowPlayerCenter();
        bool CanOpenBBS();
        void OpenBBS();
    }
}
