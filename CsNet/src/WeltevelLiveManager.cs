/*
 * Provides the Lua-facing calls for a live SDK on Android. The action methods pass their arguments
 * to Java methods on the current activity. Each string callback passes its single argument
 * unchanged to a matching LiveLuaManager function through LuaScriptMgr.
 */
using UnityEngine;

public class WeltevelLiveManager : MonoBehaviour
{
    public void ExecuteAndroidCpu()
    {
        GetMainActivity().Call("GetCPUType");
    }

    /// <summary>
    /// Passes the token and the debug flag to the activity's "InitWeltevelLive".
    /// </summary>
    public void ExecuteLiveInit(string token, bool isDebug)
    {
        GetMainActivity().Call("InitWeltevelLive", token, isDebug);
    }

    public void ExecuteLiveAction(int opType)
    {
        GetMainActivity().Call("ExecuteLiveAction", opType);
    }

    public void ExeWeltevelLiveFrame(float heightPer, float viewPer, float rightPix, float margin)
    {
        GetMainActivity().Call("ExeWeltevelLiveFrame", heightPer, viewPer, rightPix);
    }

    public void CheckLiveFrame(float percent, float heightPer, float viewPer, float rightPix, float margin)
    {
        GetMainActivity().Call("CheckLiveFrame", percent, heightPer, viewPer, rightPix);
    }

    public void ExeWeltevelSetScale(bool isScale)
    {
    }

    /// <summary>
    /// Passes the region to the activity's "SetRegion" as an int.
    /// </summary>
    public void SetLiveRegion(int region)
    {
        GetMainActivity().Call("SetRegion", region);
    }

    /// <summary>
    /// Each callback passes its string straight to the named Lua function. For example,
    /// LiveSDKErrorCall("E1") calls LiveLuaManager.LiveErrorCall with "E1".
    /// </summary>
    [NoToLua]
    public void LiveSDKActionCall(string opType)
    {
        LuaScriptMgr.Instance.CallLuaFunction("LiveLuaManager.LiveActionCall", opType);
    }

    [NoToLua]
    public void LiveSDKErrorCall(string errorId)
    {
        LuaScriptMgr.Instance.CallLuaFunction("LiveLuaManager.LiveErrorCall", errorId);
    }

    [NoToLua]
    public void LiveSDKStateCall(string state)
    {
        LuaScriptMgr.Instance.CallLuaFunction("LiveLuaManager.LiveStateCall", state);
    }
    [NoToLua]
    public void LiveAnchorInfoCall(string info)
    {
        LuaScriptMgr.Instance.CallLuaFunction("LiveLuaManager.RefreshAnchorInfoCall", info);
    }
    [NoToLua]
    public void LiveTimeInfoCall(string info)
    {
        LuaScriptMgr.Instance.CallLuaFunction("LiveLuaManager.RefreshLiveTimeCall", info);
    }
    [NoToLua]
    public void LiveConfigInfoCall(string info)
    {
        LuaScriptMgr.Instance.CallLuaFunction("LiveLuaManager.RefreshConfigInfoCall", info);
    }
    [NoToLua]
    public void Android_CPU_ABI_Call(string info)
    {
        LuaScriptMgr.Instance.CallLuaFunction("LiveLuaManager.RefreshAndroidCPU", info);
    }

    /// <summary>
    /// Gets the activity proxy on every call, as PlatformAdapter does.
    /// </summary>
    private static AndroidJavaObjectProxy GetMainActivity()
    {
        return AndroidUtil.Current();
    }
}
