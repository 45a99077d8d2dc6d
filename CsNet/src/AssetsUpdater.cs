using UnityEngine;

/// <summary>
/// The asset updater; onlineVersion is the app version the server reports.
/// </summary>
public class AssetsUpdater : MonoBehaviour
{
    public string onlineVersion;
}
