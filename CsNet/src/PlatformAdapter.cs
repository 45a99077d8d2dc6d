/*
 * Gives the game access to the native account, payment and event SDK features, mainly on Android.
 * Calls go one of two ways: through an AndroidHJChannel created on first use and kept in a static
 * field, or by calling a named Java method on the current activity from AndroidUtil.Current().
 * AndroidSdkCallBack and AndroidWELTEVELInfoCallBack receive plain strings. These are either
 * matched against the status constants or passed unchanged to Lua functions through LuaScriptMgr.
 * Several iOS and PC entry points have empty bodies, and the iOS channel is only read from the
 * public IOSAPICall field. Static and instance methods share the same cached channel objects.
 */
using UnityEngine;
using System.Collections;
using System.Runtime.InteropServices;
using CheapUtil.Proxy;
using CheapSDK;
using System.Diagnostics;

//内部会转接android和iOS等账号平台的相关接口


public class PlatformAdapter : MonoBehaviour {

        /// <summary>
        /// Not assigned anywhere in this class. GetIOSAPICall returns it as it is.
        /// </summary>
        public static IOSChannelInterface IOSAPICall;
        /// <summary>
        /// Created on first use by GetAndrodAPICall, then reused by every static and instance
        /// caller.
        /// </summary>
        private static AndroidChannelInterface AndroidAPICall;
        private static WindowsChannelInterface WindowsAPICall;

        /// <summary>
        /// These native entry points are resolved from the statically linked app binary
        /// ("__Internal"), which is how Unity reaches iOS plugins.
        /// </summary>
        [DllImport("__Internal", EntryPoint = "_WeltevelDataRoleCreate")]
        private static extern void _WeltevelDataRoleCreate(string roleId, string serverId);
        [DllImport("__Internal", EntryPoint = "_WeltevelDataRoleLogin")]
        private static extern void _WeltevelDataRoleLogin(string roleId, string serverId, int level);
        [DllImport("__Internal", EntryPoint = "_WeltevelDataRoleLevelUp")]
        private static extern void _WeltevelDataRoleLevelUp(string roleId, int level);
        [DllImport("__Internal", EntryPoint = "_WeltevelDataRoleLogout")]
        private static extern void _WeltevelDataRoleLogout(string roleId);
        [DllImport("__Internal", EntryPoint = "_GetWeltevelDataGetAppVersion")]
        private static extern string _GetWeltevelDataGetAppVersion();
        [DllImport("__Internal", EntryPoint = "_GetWeltevelDataAppID")]
        private static extern string _GetWeltevelDataAppID();
        [DllImport("__Internal", EntryPoint = "_GetWeltevelDataAppChannel")]
        private static extern string _GetWeltevelDataAppChannel();
        [DllImport("__Internal", EntryPoint = "_WeltevelDataSetEvent")]
        private static extern void _WeltevelDataSetEvent(string eventName, string paramStr);
        [DllImport("__Internal", EntryPoint = "_ShowCustomerService")]
        private static extern void _ShowCustomerService(string serverId, string serverName, string roleId, string roleName);
        [DllImport("__Internal", EntryPoint = "_HideCustomerService")]
        private static extern void _HideCustomerService();
        [DllImport("__Internal", EntryPoint = "_WeltevelAFEvent")]
        private static extern void _WeltevelAFEvent(string eventName, string serverID, string roleId, string roleLevel);

		/// <summary>
		/// The status strings that AndroidSdkCallBack compares against. They are mutable statics,
		/// so changing one changes which status that callback recognises.
		/// </summary>
		[NoToLua]
		public static string INIT_STATUS_SUCCESS = "INIT_STATUS_SUCCESS";
		[NoToLua]
		public static string INIT_STATUS_FAIL = "INIT_STATUS_FAIL";
		[NoToLua]
		public static string LOGIN_STATUS_SUCCESS = "LOGIN_STATUS_SUCCESS";
		[NoToLua]
		public static string LOGIN_STATUS_FAIL = "LOGIN_STATUS_FAIL";
		[NoToLua]
		public static string LOGOUT_STATUS_SUCCESS = "LOGOUT_STATUS_SUCCESS";
		[NoToLua]
		public static string LOGOUT_STATUS_FAIL = "LOGOUT_STATUS_FAIL";
		[NoToLua]
		public static string EXIT_STATUS_SUCCESS = "EXIT_STATUS_SUCCESS";
		[NoToLua]
		public static string EXIT_STATUS_FAIL = "EXIT_STATUS_FAIL";
		
		/// <summary>
		/// Always reports that there is no other process with the same name.
		/// </summary>
		public static bool HaveSameNameProcess(  )
		{
			return false;
		}
		
		
		/// <summary>
		/// Reads the running process's name through System.Diagnostics.Process.
		/// </summary>
		public static string GetCurrentProcessName()
		{
			return Process.GetCurrentProcess().ProcessName;
		}

        private static string replaceToken = "REPLACE_TOKEN_PLACEHOLDER";
		
		
		/// <summary>
		/// Channel type codes: Windows 0, Android 1, iOS 2.
		/// </summary>
		public static int GET_IOS_Channel_Type()
		{
			return 2;
		}
		
		
		public static int GET_Win_Channel_Type()
		{
			return 0;
		}
		
		
		public static int GET_Android_Channel_Type()
		{
			return 1;
		}
		
        void Awake ()
        {
        }

        private static IOSChannelInterface GetIOSAPICall()
        {
            return IOSAPICall;
        }

        /// <summary>
        /// Creates the Android channel only the first time it is needed; every later call returns
        /// that same object.
        /// </summary>
        private static AndroidChannelInterface GetAndrodAPICall()
        {
            if (null == AndroidAPICall)
			{
				AndroidAPICall = new AndroidHJChannel();
            }

            return AndroidAPICall;
        }

        /// <summary>
        /// Never creates anything; it returns whatever WindowsAPICall holds.
        /// </summary>
        private static WindowsChannelInterface GetWindowsAPICall()
        {
            if (null == WindowsAPICall)
            {
                
            }
            return WindowsAPICall;
        }

        void InitWindowsGATA()
        {
        }
		
		/// <summary>
		/// Asks AndroidUtil for the current activity proxy on every call; nothing is cached here.
		/// </summary>
		private static AndroidJavaObjectProxy GetMainActivity()
		{
			return AndroidUtil.Current();
		}

        public static string GetReplaceToken()
        {
            return replaceToken;
        }

    /// <summary>
    /// Passes every argument unchanged, in the same order, to the channel's Purchase.
    /// </summary>
    public void HJPurchase( int price, string productName, string productId, string appName, string appUserName, string appUserId, string appUserLevel, string cpInfoName, string serverId, string ext )
	{	
        GetAndrodAPICall().Purchase( price, productName, productId, appName, appUserName, appUserId, appUserLevel, cpInfoName, serverId, ext );
	}
	
	
	public void IOSPurchase(string gameName, string productName, float productPrice, string roleID, string zoneID, string productID, string payExt, bool withMask)
	{
	}
	
	
	
	public void PCPurchase(string token, string gameId, string serverId, string roleId, string productID, string payExt, string gameOrder, string clientVersion, bool isAndroidUser )
	{
	}
	
	
	public void OnPCPurchaseClose()
	{
		WeltevelLogger.info("======= OnPCPurchaseClose === ");
	}
	

		
	public void LoginGameSdK()
	{
        GetAndrodAPICall().Login();
    }

	
	
    /// <summary>
    /// A failed login simply starts the Android login flow again. AndroidSdkCallBack calls this for
    /// LOGIN_STATUS_FAIL.
    /// </summary>
    public void LoginFailOpenLoginDialog()
    {
        GetAndrodAPICall().Login();
    }



    public void SwitchAccountGameSdK()
	{
        GetAndrodAPICall().SwitchUser();
    }
	
	
	/// <summary>
	/// A coroutine that logs out on the iOS channel, waits 0.5 seconds of scaled game time, then
	/// logs in. It only runs if it is started with StartCoroutine on this component.
	/// </summary>
	private IEnumerator IOSSwitchUser()
	{
		UnityEngine.Debug.Log("===== IOSSwitchUser Logout");
		GetIOSAPICall().Logout();

		yield return new WaitForSeconds(0.5f);
		UnityEngine.Debug.Log("===== IOSSwitchUser Login");
		GetIOSAPICall().Login();
	}
	
	
	public void SubmitExtendData(string roleId, string roleName, string roleLevel, string zoneId, string zoneName, string roleCTime, string roleLevelMTime, string subType)
	{
        GetAndrodAPICall().SubmitExtendData(roleId, roleName, roleLevel, zoneId, zoneName, roleCTime, roleLevelMTime, subType);
    }
	
	
	
	/// <summary>
	/// Calls the Java "exit" method directly on the activity, not through the channel.
	/// </summary>
	public void ExitGameSDK()
	{
        GetMainActivity().Call("exit");
    }
	
	
	public void LogoutGameSDK()
	{
        GetAndrodAPICall().Logout();
    }
	
	
	public string GetUserId()
	{
		return GetAndrodAPICall().GetUserId();
	}

	
	/// <summary>
	/// Static, so GetPlatformType and the login callback can use it. The channel is created here if
	/// it does not exist yet.
	/// </summary>
	public static string GetPlatformID()
	{
		return GetAndrodAPICall().GetPlatformId();
    }
	
	
	public string GetAppID()
	{
		return GetAndrodAPICall().GetAPPID();
    }
	
	
	public static string GetChannel()
	{
		return GetAndrodAPICall().GetChannel();
    }
	
	
	[NoToLua]
	public string GetExt()
	{
		return GetAndrodAPICall().GetUserExt();
	}
	
	
	[NoToLua]
	public string GetToken()
	{
		return GetAndrodAPICall().GetUserToken();
    }
	
	
	public static void SetServerID(string serverid)
	{
		GetAndrodAPICall().SetServerID(serverid);
	}
	
	
	
	/// <summary>
	/// Each of these four getters calls the Java method of the same name on the activity and
	/// returns its string.
	/// </summary>
	public string GetGATAAppId()
	{
		return GetMainActivity().Call<string>("getGATAAppId");
	}
	
	
	public string GetGATAChannel()
	{
		return GetMainActivity().Call<string>("getGATAChannel");
	}
	
	
	public string GetGATAAccountID()
	{
		return GetMainActivity().Call<string>("getGATAAccountID");
	}
	
	
	public string GetGATAAppVersion()
	{
		return GetMainActivity().Call<string>("getGATAAppVersion");
	}
	
	

    public void WeltevelSDKShowCircleView(string serverId, string serverName, string roleId, string roleName)
    {
		WeltevelLogger.info("WeltevelSDKShowCircleView serverId = " + serverId + " serverName = " + serverName + " roleId = " + roleId + " roleName = " + roleName);

        GetAndrodAPICall().PlayerCenter(serverId, serverName, roleId, roleName);
    }

	
	
	public void WeltevelSDKShowPlayerCenter(string serverId, string serverName, string roleId, string roleName)
	{
	}



    public void HideWeltevelCircleView()
    {
    }

    public bool CanShowWeltevelCircleView()
    {
		return GetAndrodAPICall().CanShowPlayerCenter();
	}
	
	
	/// <summary>
	/// Chooses what to do by comparing string values. For LOGIN_STATUS_SUCCESS, the user id and
	/// platform id are joined with "$" (user "u1" and platform "p2" give "u1$p2"), then passed with
	/// the token, app id, channel and ext to the Lua function GameSdkManager.SetLoginInfo. For
	/// LOGIN_STATUS_FAIL the login flow is opened again, and for LOGOUT_STATUS_SUCCESS the Lua
	/// function GameSdkManager.LogoutGame runs. The init, exit and logout-failure statuses, and any
	/// unknown string, only produce the log line.
	/// </summary>
	[NoToLua]
	public void AndroidSdkCallBack(string sdkstatus)
	{
		UnityEngine.Debug.Log("PlatformAdapter.AndroidSdkCallBack, sdkstatus = " + sdkstatus);

		if(sdkstatus == INIT_STATUS_SUCCESS)
		{
			//Init success
		}
		else if(sdkstatus == INIT_STATUS_FAIL)
		{
			//Init fail
		}
		else if(sdkstatus == LOGIN_STATUS_SUCCESS)
		{
			// Each getter queries the channel separately, right before the Lua call.
			string userId = GetUserId() + "$" + GetPlatformID();
			string token = GetToken();
			string appId = GetAppID();
			string channel = GetChannel();
			string ext = GetExt();
			
			LuaScriptMgr.Instance.CallLuaFunction("GameSdkManager.SetLoginInfo", userId, token, appId, channel, ext);
		}
		else if(sdkstatus == LOGIN_STATUS_FAIL)
		{
			LoginFailOpenLoginDialog();
		}
		else if(sdkstatus == LOGOUT_STATUS_SUCCESS)
		{
			LuaScriptMgr.Instance.CallLuaFunction("GameSdkManager.LogoutGame");
		}
		else if(sdkstatus == LOGOUT_STATUS_FAIL)
		{
			//Logout fail
		}
		else if(sdkstatus == EXIT_STATUS_SUCCESS)
		{
			//exit success
		}
		else if(sdkstatus == EXIT_STATUS_FAIL)
		{
			//exit fail
		}
	}
	
	

	/// <summary>
	/// Passes the info string unchanged to the Lua function
	/// GameApplication.AndroidSDKConfigInfoCall.
	/// </summary>
	[NoToLua]
	public void AndroidWELTEVELInfoCallBack(string info)
	{
		LuaScriptMgr.Instance.CallLuaFunction("GameApplication.AndroidSDKConfigInfoCall", info);
	}


	[NoToLua]
	public void IOSSdkCallBack(string sdkstatus)
	{
	}
	
	
	
		/// <summary>
		/// The role methods call Java methods of the same name on the activity. GATARoleLogin and
		/// GATASetLevel pass the level as an int.
		/// </summary>
		public void GATARoleCreate(string accountId, string serverId)
		{
        	GetMainActivity().Call("GATARoleCreate", accountId, serverId);
		}
		
	
	    public void GATARoleLogin(string accountId, string serverId, int levelId)
	    {
        	GetMainActivity().Call("GATARoleLogin", accountId, serverId, levelId);
		}
		
	    public void GATARoleLogout(string accountId)
	    {
			GetMainActivity().Call("GATARoleLogout", accountId);
		}
	
	    public void GATASetLevel(string accountId, int level)
		{
			GetMainActivity().Call("GATASetLevel", accountId, level);
		}

		
	/// <summary>
	/// Passes the four strings to the activity's "WeltevelAFEvent" method. Unlike GATASendEvent, it
	/// does not check for empty values.
	/// </summary>
	public static void GATASendEventUseAF(string eventName, string serverId, string roleId, string roleLevel)
	{
		GetMainActivity().Call("WeltevelAFEvent", eventName, serverId, roleId, roleLevel);
	}

		
	/// <summary>
	/// Every GATACustomUtils event ends up here. A null or empty paramStr is dropped without any
	/// Java call; otherwise the name and string go to the activity's "GATASetEventWithHashStr".
	/// </summary>
	public static void GATASendEvent(string eventName, string paramStr)
	{
		if(paramStr == null || paramStr == string.Empty)
		{
			return;
		}
		
		GetMainActivity().Call( "GATASetEventWithHashStr", eventName, paramStr );
	}
	
	
	
	public static void RestartGame()
	{
		GetMainActivity().Call("RestartGame");
	}
	
	
	
	
	public static void OpenVPlusView()
	{
		GetMainActivity().Call("OpenVPlus");
	}
	
	
	/// <summary>
	/// Turns the platform id into a number: "enad" gives 1, "enis" gives 3 and "ssgm" gives 5.
	/// "apps", "lala", any other value and null all give 0.
	/// </summary>
	public static int GetPlatformType()
	{
		int typeID = 0;
		string platformStr = GetPlatformID();
		
		if(platformStr != null)
		{
			switch (platformStr)
			{
			case "enad" :
				typeID = 1;
				break;
			case "enis" :
				typeID = 3;
				break;
			case "lala" :
				break;
			case "apps" :
				typeID = 0;
				break;
			case "ssgm" :
				typeID = 5;
				break;
			}
		}
		return typeID;
	}

    /// <summary>
    /// Unlike GetChannel, this asks the channel through GetChannelNoLogin.
    /// </summary>
    public static string GetChannelNoLogin()
    {
        return GetAndrodAPICall().GetChannelNoLogin();
    }
	
    /// <summary>
    /// Returns the result of PlatformManager.IsANDROIDHJ() instead of asking the SDK.
    /// </summary>
    public static bool GetSDKWhetherOpen()
    {
        return PlatformManager.IsANDROIDHJ();
    }
    
	#region//扫码登录
	/// <summary>
	/// Passes the five strings, in this order, to the activity's "startScanQRCode".
	/// </summary>
	public static void StartScanQRCode(string loginToken, string userID, string channel, string productID, string userInfo)
	{	

		GetMainActivity().Call("startScanQRCode",
							   loginToken,
							   userID,
							   channel,
							   productID,
							   userInfo);
	}
	#endregion
	
	
	#region//梦窗 顶象
	public static bool CanOpenBBS()
	{
		return GetAndrodAPICall().CanOpenBBS();
	}
	
	public static void OpenBBS(string roleId, string roleName)
	{
		GetAndrodAPICall().OpenBBS();
	}
	
	/// <summary>
	/// Asks the activity, through its boolean "HasWeltevelCostomService" method, whether the
	/// customer-service SDK is present.
	/// </summary>
	public static bool HasCustomerServiceSDK()	
	{
		return GetMainActivity().Call<bool>("HasWeltevelCostomService");
	}
		
	/// <summary>
	/// The server and role values are only logged here. The service is opened through the
	/// activity's "OpenWeltevelCostomService", which takes no arguments.
	/// </summary>
	public static void OpenCustomerService(string serverId, string serverName, string roleId, string roleName)
	{
		WeltevelLogger.info(" OpenCustomerService server = " + serverId + " roleId = " + roleId + " name = " + roleName);
		GetMainActivity().Call("OpenWeltevelCostomService");
	}
	#endregion	
	
	
	#region //VI
	public static void HideWindow()
	{
	}
	
	
	/// <summary>
	/// 触发系统通知 
	/// </summary>
	public static void SendNotification(string title, string content)
	{
        // The title and content are passed, in that order, to the activity's
        // "SendLocalNotifation".
        GetMainActivity().Call("SendLocalNotifation", title, content);
 	}
    #endregion
}
