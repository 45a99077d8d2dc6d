using UnityEngine;

/// <summary>
/// The game's managers, found on the "GameMain" object.
/// </summary>
public static class ioo
{
    public static PlatformAdapter platformAdapter
    {
        get { return GameObject.Find("GameMain").GetComponent<PlatformAdapter>(); }
    }
}
