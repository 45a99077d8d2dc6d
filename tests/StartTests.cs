/*
 * Starts the game with and without network access and inspects the CheckNetWindow that appears.
 * The window's title, message and button text are read through fixed child paths. A window opened
 * while GameMain.IsOverSeas is set is expected to show English text. The retry button is expected
 * to close the window and start the game only once the network is reachable.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class StartTests : EngineTest
{
    /// <summary>
    /// Only root objects named CheckNetWindow count, so two open windows are both found.
    /// </summary>
    private static GameObject[] Windows()
    {
        return SceneManager.GetActiveScene().GetRootGameObjects().Where(go => go.name == "CheckNetWindow").ToArray();
    }

    /// <summary>
    /// The path is followed from the window's message panel down to the object holding the Text.
    /// </summary>
    private static string TextOf(GameObject window, params string[] path)
    {
        Transform t = window.transform.FindChild("CheckNetWindow_Win_Comm_Msg");
        foreach (string name in path)
        {
            t = t.FindChild(name);
        }
        return t.GetComponent<Text>().text;
    }

    private static void AssertTexts(GameObject window, string title, string message, string button)
    {
        Assert.Equal(title, TextOf(window, "CheckNetWindow_et_title"));
        Assert.Equal(message, TextOf(window, "CheckNetWindow_g_text", "et_text"));
        Assert.Equal(button, TextOf(window, "CheckNetWindow_Group_Btn_L_b_hyper_01", "ebtn", "et_text"));
    }

    private static Button Retry(GameObject window)
    {
        return window.transform.FindChild("CheckNetWindow_Win_Comm_Msg").FindChild("CheckNetWindow_Group_Btn_L_b_hyper_01").FindChild("ebtn").GetComponent<Button>();
    }

    [Fact]
    public void StartOfflineOpensTheWindowAndRetryOnlineStartsTheGame()
    {
        Application.internetReachability = NetworkReachability.NotReachable;
        StartGame();

        GameObject window = Windows().Single();
        AssertTexts(window, "网络异常", "连接失败，请检查网络后重试。", "重试");
        // Only the first button is expected. No second button object exists.
        Assert.Null(GameObject.Find("CheckNetWindow_Group_Btn_L_b_hyper_02"));
        // Nothing is logged while the game is waiting for the network.
        Assert.Empty(LogLines());

        // A retry while still offline is expected to leave the window open.
        Retry(window).onClick.Invoke();
        Assert.NotNull(GameObject.Find("CheckNetWindow"));

        Application.internetReachability = NetworkReachability.ReachableViaCarrierDataNetwork;
        // Once the network is reachable, retry closes the window and logs exactly one start line.
        Retry(window).onClick.Invoke();
        Assert.Null(GameObject.Find("CheckNetWindow"));
        Assert.Equal(new[] { "[Log] GameMain: the game has started" }, LogLines());
    }

    [Fact]
    public void OverseasOnAnEdgeToEdgeScreenOpensTheMixWindowInEnglish()
    {
        // The test expects a width of 1920 not to count as edge-to-edge and 2340 to count.
        Screen.width = 1920;
        Assert.False(CheckNetView.IsEdgeToEdgeDevice());
        Screen.width = 2340;
        Assert.True(CheckNetView.IsEdgeToEdgeDevice());
        Assert.Equal("Win_Game_Updater_Mix", Resources.Load("UI/Update/Win_Game_Updater_Mix").name);

        GameMain.IsOverSeas = true;
        Application.internetReachability = NetworkReachability.NotReachable;
        StartGame();

        GameObject window = Windows().Single();
        AssertTexts(window, "network anomaly", "The connection failed. Please check the network and try again.", "Retry");
    }

    [Fact]
    public void ASecondWindowGetsItsOwnTexts()
    {
        // The first window opens before the overseas flag is set, so it keeps the Chinese texts.
        // Each window is expected to take its texts when it opens.
        CheckNetView.OpenWindow();
        GameMain.IsOverSeas = true;
        CheckNetView.OpenWindow();

        GameObject[] windows = Windows();
        Assert.Equal(2, windows.Length);
        Assert.Equal("网络异常", TextOf(windows[0], "CheckNetWindow_et_title"));
        Assert.Equal("network anomaly", TextOf(windows[1], "CheckNetWindow_et_title"));
    }
}
