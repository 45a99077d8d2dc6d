using UnityEngine;

/// <summary>
/// The current Unity activity on Android, got through UnityPlayer as Unity's bridge gets it.
/// </summary>
public static class AndroidUtil
{
    private static AndroidJavaObjectProxy current;

    public static AndroidJavaObjectProxy Current()
    {
        if (null == current)
        {
            AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            current = new AndroidJavaObjectProxy(unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"));
        }
        return current;
    }
}
