namespace CheapSDK
{
    /// <summary>
    /// The Android channel: each call goes to the Unity activity's Java method of the same name.
    /// </summary>
    public class AndroidHJChannel : AndroidChannelInterface
    {
        private static AndroidJavaObjectProxy Activity
        {
            get { return AndroidUtil.Current(); }
        }

        public void Login()
        {
            Activity.Call("Login");
        }

        public void SwitchUser()
        {
            Activity.Call("SwitchUser");
        }

        public void Logout()
        {
            Activity.Call("Logout");
        }

        public void Purchase(int price, string productName, string productId, string appName, string appUserName, string appUserId, string appUserLevel, string cpInfoName, string serverId, string ext)
        {
            Activity.Call("Purchase", price, productName, productId, appName, appUserName, appUserId, appUserLevel, cpInfoName, serverId, ext);
        }

        public void SubmitExtendData(string roleId, string roleName, string roleLevel, string zoneId, string zoneName, string roleCTime, string roleLevelMTime, string subType)
        {
            Activity.Call("SubmitExtendData", roleId, roleName, roleLevel, zoneId, zoneName, roleCTime, roleLevelMTime, subType);
        }

        public void SetServerID(string serverId)
        {
            Activity.Call("SetServerID", serverId);
        }

        public string GetUserId()
        {
            return Activity.Call<string>("GetUserId");
        }

        public string GetPlatformId()
        {
            return Activity.Call<string>("GetPlatformId");
        }

        public string GetAPPID()
        {
            return Activity.Call<string>("GetAPPID");
        }

        public string GetChannel()
        {
            return Activity.Call<string>("GetChannel");
        }

        public string GetUserExt()
        {
            return Activity.Call<string>("GetUserExt");
        }

        public string GetUserToken()
        {
            return Activity.Call<string>("GetUserToken");
        }

        public string GetChannelNoLogin()
        {
            return Activity.Call<string>("GetChannelNoLogin");
        }

        public void PlayerCenter(string serverId, string serverName, string roleId, string roleName)
        {
            Activity.Call("PlayerCenter", serverId, serverName, roleId, roleName);
        }

        public bool CanShowPlayerCenter()
        {
            return Activity.Call<bool>("CanShowPlayerCenter");
        }

        public bool CanOpenBBS()
        {
            return Activity.Call<bool>("CanOpenBBS");
        }

        public void OpenBBS()
        {
            Activity.Call("OpenBBS");
        }
    }
}
