/*
 * Checks how PlatformAdapter and the live-streaming manager turn C# calls into Java calls, and how
 * Java's callbacks, sent as messages to GameMain, reach Lua. Each test starts the game first, so
 * ioo.platformAdapter and the WeltevelLiveManager on GameMain exist. It then sets what the Java
 * stub answers through AndroidJavaObject.Answers, makes calls, and compares the written java and
 * lua lines in order.
 */
using UnityEngine;
using Xunit;

public class PlatformTests : EngineTest
{
    private readonly GameObject main;

    public PlatformTests()
    {
        main = StartGame();
    }

    private PlatformAdapter Adapter
    {
        get { return ioo.platformAdapter; }
    }

    [Fact]
    public void AccountCallsAndTheJavaCallback()
    {
        Adapter.LoginGameSdK();
        // A failed-login dialog call sends the same Login as a first login.
        Adapter.LoginFailOpenLoginDialog();
        Adapter.SwitchAccountGameSdK();
        Adapter.LogoutGameSDK();
        Assert.Equal(new[] { "java Login()", "java Login()", "java SwitchUser()", "java Logout()" }, Calls());

        AndroidJavaObject.Answers["GetUserId"] = "42";
        AndroidJavaObject.Answers["GetPlatformId"] = "enad";
        AndroidJavaObject.Answers["GetUserToken"] = "tok";
        AndroidJavaObject.Answers["GetAPPID"] = "7";
        AndroidJavaObject.Answers["GetChannel"] = "ch";
        AndroidJavaObject.Answers["GetUserExt"] = "ext";
        // On login success the user ID and platform ID are joined with "$", and the token, app ID,
        // channel and ext follow. Only the last written line is checked.
        main.SendMessage("AndroidSdkCallBack", "LOGIN_STATUS_SUCCESS");
        Assert.Equal("lua GameSdkManager.SetLoginInfo(42$enad, tok, 7, ch, ext)", Calls()[^1]);

        // Login failure retries Login, and logout success reaches Lua's LogoutGame. Init success
        // and exit failure write nothing.
        main.SendMessage("AndroidSdkCallBack", "LOGIN_STATUS_FAIL");
        main.SendMessage("AndroidSdkCallBack", "LOGOUT_STATUS_SUCCESS");
        main.SendMessage("AndroidSdkCallBack", "INIT_STATUS_SUCCESS");
        main.SendMessage("AndroidSdkCallBack", "EXIT_STATUS_FAIL");
        Assert.Equal(new[] { "java Login()", "lua GameSdkManager.LogoutGame()" }, Calls());
    }

    [Fact]
    public void PurchaseAndRoleDataPassEveryArgument()
    {
        // Every argument goes to Java in order, the amount as a number.
        Adapter.HJPurchase(600, "gems", "p1", "app", "name", "u1", "10", "cp", "s1", "x");
        Adapter.SubmitExtendData("r1", "role", "10", "z1", "zone", "100", "200", "levelUp");
        PlatformAdapter.SetServerID("s2");
        Assert.Equal(new[]
        {
            "java Purchase(600, gems, p1, app, name, u1, 10, cp, s1, x)",
            "java SubmitExtendData(r1, role, 10, z1, zone, 100, 200, levelUp)",
            "java SetServerID(s2)",
        }, Calls());
    }

    [Fact]
    public void ChannelQueriesAnswerWhatJavaSays()
    {
        AndroidJavaObject.Answers["GetUserId"] = "42";
        AndroidJavaObject.Answers["GetAPPID"] = "7";
        AndroidJavaObject.Answers["GetChannelNoLogin"] = "nl";
        AndroidJavaObject.Answers["getGATAAppVersion"] = "1.0";
        Assert.Equal("42", Adapter.GetUserId());
        Assert.Equal("7", Adapter.GetAppID());
        // No GetUserToken answer is set, so GetToken gives null.
        Assert.Null(Adapter.GetToken());
        Assert.Equal("nl", PlatformAdapter.GetChannelNoLogin());
        Assert.Equal("1.0", Adapter.GetGATAAppVersion());
        // The SDK counts as open on Android and not on iPhone. Dispose puts the platform back to
        // Android.
        Assert.True(PlatformAdapter.GetSDKWhetherOpen());
        Application.platform = RuntimePlatform.IPhonePlayer;
        Assert.False(PlatformAdapter.GetSDKWhetherOpen());
    }

    /// <summary>
    /// Only enad, enis and ssgm map to a type (1, 3 and 5). Any other ID, or null, gives 0.
    /// </summary>
    [Theory]
    [InlineData("enad", 1)]
    [InlineData("enis", 3)]
    [InlineData("ssgm", 5)]
    [InlineData("lala", 0)]
    [InlineData("apps", 0)]
    [InlineData("other", 0)]
    [InlineData(null, 0)]
    public void PlatformTypeComesFromThePlatformId(string platformId, int type)
    {
        AndroidJavaObject.Answers["GetPlatformId"] = platformId;
        Assert.Equal(type, PlatformAdapter.GetPlatformType());
    }

    [Fact]
    public void PlayerCentreForumAndService()
    {
        AndroidJavaObject.Answers["CanShowPlayerCenter"] = true;
        AndroidJavaObject.Answers["HasWeltevelCostomService"] = true;
        Adapter.WeltevelSDKShowCircleView("s1", "server", "r1", "role");
        Assert.True(Adapter.CanShowWeltevelCircleView());
        // No CanOpenBBS answer is set, so this is false, yet OpenBBS below still writes its call.
        Assert.False(PlatformAdapter.CanOpenBBS());
        PlatformAdapter.OpenBBS("r1", "role");
        Assert.True(PlatformAdapter.HasCustomerServiceSDK());
        PlatformAdapter.OpenCustomerService("s1", "server", "r1", "role");
        Assert.Equal(new[]
        {
            "java PlayerCenter(s1, server, r1, role)", "java CanShowPlayerCenter()", "java CanOpenBBS()",
            "java OpenBBS()", "java HasWeltevelCostomService()", "java OpenWeltevelCostomService()",
        }, Calls());
    }

    [Fact]
    public void ActivityCallsAndTheSdkConfigCallback()
    {
        Adapter.ExitGameSDK();
        Adapter.GATARoleCreate("a1", "s1");
        Adapter.GATARoleLogin("a1", "s1", 3);
        Adapter.GATARoleLogout("a1");
        Adapter.GATASetLevel("a1", 4);
        PlatformAdapter.GATASendEventUseAF("buy", "s1", "r1", "5");
        // An empty payload sends nothing, while "k:v" goes out through GATASetEventWithHashStr.
        PlatformAdapter.GATASendEvent("ev", "");
        PlatformAdapter.GATASendEvent("ev", "k:v");
        PlatformAdapter.RestartGame();
        PlatformAdapter.OpenVPlusView();
        PlatformAdapter.StartScanQRCode("t", "u", "c", "p", "i");
        PlatformAdapter.SendNotification("title", "body");
        Adapter.GetGATAAppId();
        // The SDK config callback passes its string straight to Lua's
        // GameApplication.AndroidSDKConfigInfoCall.
        main.SendMessage("AndroidWELTEVELInfoCallBack", "cfg");
        Assert.Equal(new[]
        {
            "java exit()", "java GATARoleCreate(a1, s1)", "java GATARoleLogin(a1, s1, 3)", "java GATARoleLogout(a1)",
            "java GATASetLevel(a1, 4)", "java WeltevelAFEvent(buy, s1, r1, 5)", "java GATASetEventWithHashStr(ev, k:v)",
            "java RestartGame()", "java OpenVPlus()", "java startScanQRCode(t, u, c, p, i)", "java SendLocalNotifation(title, body)",
            "java getGATAAppId()", "lua GameApplication.AndroidSDKConfigInfoCall(cfg)",
        }, Calls());
    }

    [Fact]
    public void LiveStreamingCallsAndCallbacks()
    {
        WeltevelLiveManager live = main.GetComponent<WeltevelLiveManager>();
        live.ExecuteAndroidCpu();
        live.ExecuteLiveInit("tok", true);
        live.ExecuteLiveAction(2);
        // Java receives only the first three of the four values here and in CheckLiveFrame; the 4
        // is not in the expected lines.
        live.ExeWeltevelLiveFrame(0.5f, 0.25f, 10, 4);
        live.CheckLiveFrame(1, 0.5f, 0.25f, 10, 4);
        live.SetLiveRegion(3);
        // Each callback forwards "v" to a LiveLuaManager function under its own name. For example,
        // LiveAnchorInfoCall goes to RefreshAnchorInfoCall and Android_CPU_ABI_Call to
        // RefreshAndroidCPU.
        foreach (string callback in new[] { "LiveSDKActionCall", "LiveSDKErrorCall", "LiveSDKStateCall", "LiveAnchorInfoCall", "LiveTimeInfoCall", "LiveConfigInfoCall", "Android_CPU_ABI_Call" })
        {
            main.SendMessage(callback, "v");
        }
        Assert.Equal(new[]
        {
            "java GetCPUType()", "java InitWeltevelLive(tok, True)", "java ExecuteLiveAction(2)",
            "java ExeWeltevelLiveFrame(0.5, 0.25, 10)", "java CheckLiveFrame(1, 0.5, 0.25, 10)", "java SetRegion(3)",
            "lua LiveLuaManager.LiveActionCall(v)", "lua LiveLuaManager.LiveErrorCall(v)", "lua LiveLuaManager.LiveStateCall(v)",
            "lua LiveLuaManager.RefreshAnchorInfoCall(v)", "lua LiveLuaManager.RefreshLiveTimeCall(v)",
            "lua LiveLuaManager.RefreshConfigInfoCall(v)", "lua LiveLuaManager.RefreshAndroidCPU(v)",
        }, Calls());
    }
}
