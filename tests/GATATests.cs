/*
 * Checks the event strings that reach the Java call GATASetEventWithHashStr. The constructor fills
 * the Java answers for the device queries and starts the game with AssetsUpdater's onlineVersion
 * at "1.2.3". Each event line then is the fixed device part, Device, followed by appVersion, the
 * event's own fields and its desc code.
 */
using UnityEngine;
using Xunit;

public class GATATests : EngineTest
{
    /// <summary>
    /// Colons in the device IDs set below come out as dots. The empty GetMobileDeviceId1 answer
    /// adds no field.
    /// </summary>
    private const string Device = "java GATASetEventWithHashStr(weltevelShClient, appid:7;platform:android;deviceId:aa.bb;deviceId2:cc.dd;ip:127.0.0.1;channel:ch;";

    /// <summary>The device part is cached for the process, so every test gives the same answers.</summary>
    public GATATests()
    {
        AndroidJavaObject.Answers["GetAPPID"] = "7";
        AndroidJavaObject.Answers["GetMobileDeviceId"] = "aa:bb";
        AndroidJavaObject.Answers["GetMobileDeviceId1"] = "";
        AndroidJavaObject.Answers["GetMobileDeviceId2"] = "cc:dd";
        AndroidJavaObject.Answers["GetMobileDeviceIP"] = "127.0.0.1";
        AndroidJavaObject.Answers["GetChannel"] = "ch";
        StartGame().GetComponent<AssetsUpdater>().onlineVersion = "1.2.3";
    }

    /// <summary>
    /// Only GATA event lines are kept, and Calls also clears everything read.
    /// </summary>
    private string[] Events()
    {
        return System.Array.FindAll(Calls(), line => line.Contains("GATASetEventWithHashStr"));
    }

    [Fact]
    public void UpdateSuccessSendsTheWholeEvent()
    {
        GATACustomUtils.SendUpdateSuccessToGATA();
        Assert.Equal(new[] { Device + "appVersion:1.2.3;desc:1)" }, Events());
    }

    [Fact]
    public void EachEventCarriesItsCodeAndEmptyOnesSendNothing()
    {
        // An explicit version here replaces onlineVersion in this event only, and it goes out with
        // desc 2.
        GATACustomUtils.SendInitSuccessToGATA("2.0");
        GATACustomUtils.ConnectServerToGATA("acc", "r1");
        // With an empty region nothing is sent. Likewise, only one of the two SpgDownload calls
        // below and only the non-empty custom event give a line.
        GATACustomUtils.ConnectServerToGATA("acc", "");
        GATACustomUtils.SendPlayCGEventToGATA();
        GATACustomUtils.SendSpgDownloadToGATA("2", "pkg");
        GATACustomUtils.SendSpgDownloadToGATA("two", "pkg");
        // A custom payload is appended as it is after appVersion, its own desc included.
        GATACustomUtils.SendCustomEventToGATA("k:v;desc:9");
        GATACustomUtils.SendCustomEventToGATA("");
        // With no online version the appVersion field is left out altogether, as the last expected
        // line shows.
        GameObject.Find("GameMain").GetComponent<AssetsUpdater>().onlineVersion = null;
        GATACustomUtils.SendPlayCGEventToGATA();
        Assert.Equal(new[]
        {
            Device + "appVersion:2.0;desc:2)",
            Device + "appVersion:1.2.3;accountId:acc;gameRegion:r1;desc:4)",
            Device + "appVersion:1.2.3;desc:5)",
            Device + "appVersion:1.2.3;pkg;desc:7)",
            Device + "appVersion:1.2.3;k:v;desc:9)",
            Device + "desc:5)",
        }, Events());
        // The init event is also logged with its payload alone, without the Java call around it.
        Assert.Contains("[Log] === SendInitSuccessToGATA = appid:7;platform:android;deviceId:aa.bb;deviceId2:cc.dd;ip:127.0.0.1;channel:ch;appVersion:2.0;desc:2", LogLines());
    }
}
