using UnityEngine;

/// <summary>
/// The game's start class, on the scene's "GameMain" object: it adds the components that the
/// Java side sends its messages to, then starts the game, or opens the network window when
/// there is no network.
/// </summary>
public class GameMain : MonoBehaviour
{
    public static bool IsOverSeas = false;

    void Awake()
    {
        gameObject.AddComponent<AssetsUpdater>();
        gameObject.AddComponent<PlatformAdapter>();
        gameObject.AddComponent<WeltevelLiveManager>();
    }

    void Start()
    {
        ReInit();
    }

    public void ReInit()
    {
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            CheckNetView.OpenWindow();
            return;
        }

        Debugger.Log("GameMain: the game has started");
    }
}
