/*
 * Shows a network-failure dialog and restarts initialization once the network is reachable again.
 * OpenWindow picks English or Chinese text from GameMain.IsOverSeas and a prefab from the screen
 * aspect, then instantiates it. It finds the prefab's parts by name across the scene, renames them
 * and fills in the text. The retry button calls btnCallback, which destroys the window held in the
 * static field and calls ReInit on the GameMain object.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class CheckNetView{

    //正常等比为1.77
    private const float NormalSceenConfig = 1.77f;
    private const float ScreenCalculateError = 0.1f;
    private static GameObject CheckNetWindow;

    public static bool IsEdgeToEdgeDevice() {
        // Wide screens count as edge-to-edge: 2340x1080 gives 2.167 - 1.77 = 0.397, which is at
        // least 0.1, so true; 1920x1080 gives 0.007, so false; narrower ratios such as 4:3 go
        // negative and give false.
        if (Screen.width * 1f / Screen.height - CheckNetView.NormalSceenConfig >= CheckNetView.ScreenCalculateError)
        {
            return true;
        }
        return false;
    }

    public static void OpenWindow() {
        string tip_title;
        string tip_info;
        string btn_text;
        if (GameMain.IsOverSeas) {
            tip_title = "network anomaly";
            tip_info = "The connection failed. Please check the network and try again.";
            btn_text = "Retry";
        } else {
            tip_title = "网络异常";
            tip_info = "连接失败，请检查网络后重试。";
            btn_text = "重试";
        }

        GameObject bg = null;
        if (CheckNetView.IsEdgeToEdgeDevice()) {
            bg = Resources.Load("UI/Update/Win_Game_Updater_Mix") as GameObject;
        } else {
            bg = Resources.Load("UI/Update/Win_Game_Updater") as GameObject;
        }
        CheckNetWindow = GameObject.Instantiate(bg);
        CheckNetWindow.name = "CheckNetWindow";

        // GameObject.Find searches active scene objects by name, and renaming takes each match out
        // of later searches by its prefab name.
        GameObject win_comm_msg = GameObject.Find("Win_Comm_Msg");
        win_comm_msg.name = "CheckNetWindow_Win_Comm_Msg";

        //另外一个按钮
        GameObject btn_L = GameObject.Find("Group_Btn_L_b_hyper_01");
        btn_L.name = "CheckNetWindow_Group_Btn_L_b_hyper_01";

        Transform retryBtn = btn_L.transform.FindChild("ebtn");
        Button btn = retryBtn.GetComponent<Button>();
        Text btn_ch_Text = btn.transform.FindChild("et_text").GetComponent<Text>();
        btn_ch_Text.text = btn_text;

        GameObject btn_R = GameObject.Find("Group_Btn_L_b_hyper_02");
        btn_R.name = "CheckNetWindow_Group_Btn_L_b_hyper_02";
        // Only one button is wanted, so the second one is hidden.
        btn_R.SetActive(false);

        //信息内容
        GameObject textGo = GameObject.Find("g_text");
        textGo.name = "CheckNetWindow_g_text";
        Text infoText = textGo.transform.FindChild("et_text").GetComponent<Text>();
        infoText.text = tip_info;

        //标题
        GameObject titleGo = GameObject.Find("et_title");
        titleGo.name = "CheckNetWindow_et_title";

        Text title = titleGo.GetComponent<Text>();
        title.text = tip_title;

        btn.onClick.AddListener(() => btnCallback());

    }

    public static void btnCallback() {
        // With no connection the click does nothing and the window stays open for another try.
        if (Application.internetReachability != NetworkReachability.NotReachable) {
            GameObject gameMainGo = GameObject.Find("GameMain");
            GameMain main = gameMainGo.GetComponent<GameMain>();
            GameObject.Destroy(CheckNetWindow);

            main.ReInit();
        } else {
            return;
        }

    }
}
