namespace CheapUtil.Proxy
{
    /// <summary>
    /// The device's identifiers and IP address, asked of the Android activity.
    /// </summary>
    public static class SystemInfoProxy
    {
        public static string GetMobileDeviceId()
        {
            return AndroidUtil.Current().Call<string>("GetMobileDeviceId");
        }

        public static string GetMobileDeviceId1()
        {
            return AndroidUtil.Current().Call<string>("GetMobileDeviceId1");
        }

        public static string GetMobileDeviceId2()
        {
            return AndroidUtil.Current().Call<string>("GetMobileDeviceId2");
        }

        public static string GetMobileDeviceIP()
        {
            return AndroidUtil.Current().Call<string>("GetMobileDeviceIP");
        }
    }
}
