// The start command: plays the engine's part as Unity loading the first scene, then shows the
// network window while the network is down, and clicks Retry once it is up.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    public static void Main()
    {
        File.Delete(FileLogger.LogPath);
        Application.internetReachability = NetworkReachability.NotReachable;
        Console.WriteLine("network: unreachable");
        GameObject main = new GameObject("GameMain");
        main.AddComponent<GameMain>();
        main.SendMessage("Start");
        RunFrames(main);

        Console.WriteLine("window: " + GameObject.Find("CheckNetWindow").name);
        Console.WriteLine("title: " + GameObject.Find("CheckNetWindow_et_title").GetComponent<Text>().text);
        Console.WriteLine("message: " + TextOf("CheckNetWindow_g_text", "et_text"));
        Transform retry = GameObject.Find("CheckNetWindow_Group_Btn_L_b_hyper_01").transform.FindChild("ebtn");
        Console.WriteLine("button: " + TextOf("CheckNetWindow_Group_Btn_L_b_hyper_01", "ebtn", "et_text"));

        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        Console.WriteLine("network: reachable; clicking Retry");
        retry.GetComponent<Button>().onClick.Invoke();
        RunFrames(main);

        Console.WriteLine("window open: " + (GameObject.Find("CheckNetWindow") != null));
        Console.WriteLine("log: " + File.ReadAllLines(FileLogger.LogPath).Last());
    }

    private static string TextOf(string objectName, params string[] path)
    {
        Transform t = GameObject.Find(objectName).transform;
        foreach (string child in path)
        {
            t = t.FindChild(child);
        }
        return t.GetComponent<Text>().text;
    }

    private static void RunFrames(GameObject main)
    {
        for (int frame = 0; frame < 3; frame++)
        {
            Time.deltaTime = 1 / 30f;
            Time.time += Time.deltaTime;
            Time.timeSinceLevelLoad += Time.deltaTime;
            main.SendMessage("Update");
        }
    }
}
