using UnityEngine;

namespace CheapSDK
{
    public static class PlatformManager
    {
        /// <summary>
        /// Whether the game runs on Android, the channel this build's SDK serves.
        /// </summary>
        public static bool IsANDROIDHJ()
        {
            return Application.platform == RuntimePlatform.Android;
        }
    }
}
