/*
 * Builds semicolon-separated "key:value" strings and sends them with
 * PlatformAdapter.GATASendEvent, using the same event name every time. Each sender starts from
 * DeviceInfoStr, which is a device and app prefix built once and cached in deviceStr. Most senders
 * then add the app version read from the scene, then their own fields, and finish with a "desc:N"
 * code that tells the events apart. Helpers return an empty string when a value is missing, so
 * that field is left out instead of appearing as an empty key.
 */
using UnityEngine;
using System;
using CheapUtil.Proxy;

public class GATACustomUtils
{
	const bool openGATAEvent = true;
	
	/// <summary>
	/// Cache for DeviceInfoStr. While it is empty or null, the prefix has not been built yet.
	/// </summary>
	static string deviceStr = string.Empty;
	
	/// <summary>
	/// Adds each non-empty piece in a fixed order (app id, platform, three device ids, IP,
	/// channel), each followed by ";". For example, app id "7" with no other values gives
	/// "appid:7;platform:android;". The platform piece is never empty, so the string is built only
	/// once, and later changes to the ids or the IP are not picked up.
	/// </summary>
	static string DeviceInfoStr
	{
		get
		{
			if(deviceStr == null || deviceStr == string.Empty)
			{
				deviceStr = string.Empty;
				
				string appIdStr = GetAppIdStr();
			
				string platformStr = GetPlatformStr();
				
				string deviceIdStr = GetDeviceIdStr();
			
				string deviceId1Str = GetDeviceId1Str();
				
				string deviceId2Str = GetDeviceId2Str();
				
				string ipAddrStr = GetIPAddrStr();
	
				string channelStr = GetChannelStr();
				
				if(appIdStr != string.Empty)
				{
					deviceStr = deviceStr + appIdStr + ";";
				}
				
				if(platformStr != string.Empty)
				{
					deviceStr = deviceStr + platformStr + ";";
				}
				
				
				if(deviceIdStr != string.Empty)
				{
					deviceStr = deviceStr + deviceIdStr + ";";
				}
				
				if(deviceId1Str != string.Empty)
				{
					deviceStr = deviceStr + deviceId1Str + ";";
				}
				
				if(deviceId2Str != string.Empty)
				{
					deviceStr = deviceStr + deviceId2Str + ";";
				}
				
				if(ipAddrStr != string.Empty)
				{
					deviceStr = deviceStr + ipAddrStr + ";";
				}
				
				
				if(channelStr != string.Empty)
				{
					deviceStr = deviceStr + channelStr + ";";
				}
			}
				
			return deviceStr;
		}
	}

		
	static string GetAppIdStr()
	{
		// Returns empty for a null or empty app id, so DeviceInfoStr leaves the field out.
		string platformId = ioo.platformAdapter.GetAppID();
		WeltevelLogger.info("=== GetAppIdStr = " + platformId);
		if(platformId == null || platformId == string.Empty)
		{
			return string.Empty;
		}
		return "appid:" + platformId;
	}

	
	/// <summary>
	/// Reads onlineVersion from the AssetsUpdater on the scene object "GameMain" on every call,
	/// with no caching. It returns empty if the object, the component or the version is missing.
	/// Unlike the other helpers, its result already ends in ";", so callers can append it directly.
	/// </summary>
	static string GetAppVersionStr()
	{
		GameObject gameObject = GameObject.Find("GameMain");
		if(gameObject != null)
		{
			AssetsUpdater assetsUpdater = gameObject.GetComponent<AssetsUpdater>();
			if(assetsUpdater != null)
			{
				if(assetsUpdater.onlineVersion != null && assetsUpdater.onlineVersion != string.Empty)
				{
					return "appVersion:" + assetsUpdater.onlineVersion + ";";
				}
				else
				{
					return string.Empty;
				}
			}
		}
		return string.Empty;
	}
	
	
	static string GetPlatformStr()
	{
		// A fixed value; the platform is not detected at runtime.
		return "platform:android";
	}
	
	
	static string GetDeviceIdStr()
	{
		string device_id = SystemInfoProxy.GetMobileDeviceId();
		if(device_id != null && device_id != string.Empty)
		{
			// Colons become dots, so "ab:cd" gives "deviceId:ab.cd". The only ":" left is the one
			// after the key.
			device_id = device_id.Replace(":", ".");
			return "deviceId:" + device_id;
		}
		return string.Empty;
	}

	
	static string GetDeviceId1Str()
	{
		string device_id1 = SystemInfoProxy.GetMobileDeviceId1();
		if(device_id1 != null && device_id1 != string.Empty)
		{
			device_id1 = device_id1.Replace(":", ".");
			return "deviceId1:" + device_id1;
		}
		return string.Empty;
	}

	
	static string GetDeviceId2Str()
	{
		string device_id2 = SystemInfoProxy.GetMobileDeviceId2();
		if(device_id2 != null && device_id2 != string.Empty)
		{
			device_id2 = device_id2.Replace(":", ".");
			return "deviceId2:" + device_id2;
		}
		return string.Empty;
	}
	
	
	static string GetIPAddrStr()
	{
		string ipStr = SystemInfoProxy.GetMobileDeviceIP();
		if(ipStr != null && ipStr != string.Empty)
		{
			return "ip:" + SystemInfoProxy.GetMobileDeviceIP();
		}
		return string.Empty;
	}
	
	
	static string GetChannelStr()
	{
		string channel = PlatformAdapter.GetChannel();
		if(channel != null && channel != string.Empty)
		{
			return "channel:" + PlatformAdapter.GetChannel();
		}
		return string.Empty;
	}
	
	
	
	/// <summary>
	/// Adds no trailing ";". ConnectServerToGATA appends that itself.
	/// </summary>
	public static string GetAccountIdStr(string account)
	{
		if(account == null || account == string.Empty)
		{
			return string.Empty;
		}
		return "accountId:" + account;
	}
	
	
	public static string GetGameRegionStr(string serverStr)
	{
		if(serverStr == null || serverStr == string.Empty)
		{
			return string.Empty;
		}
		return "gameRegion:" + serverStr;
	}
	
	
	public static void SendUpdateSuccessToGATA()
	{
		// Desc code 1. The result is, for example, the prefix followed by "appVersion:1.2;desc:1".
		string customStr = DeviceInfoStr + GetAppVersionStr();

		customStr += "desc:1";
		
		WeltevelLogger.info("=== SendUpdateSuccessToGATA = " + customStr);
		PlatformAdapter.GATASendEvent("weltevelShClient", customStr);
	}
	
	
	
	public static void SendInitSuccessToGATA(string versionStr)
	{
		// Uses the caller's version instead of GetAppVersionStr, and leaves the field out when it
		// is null or empty. Desc code 2.
		string versionInfoStr = string.Empty;
		if(versionStr != null && versionStr != string.Empty)
		{
			versionInfoStr = "appVersion:" + versionStr + ";";
		}
		string customStr = DeviceInfoStr + versionInfoStr;
		customStr += "desc:2";
		WeltevelLogger.info("=== SendInitSuccessToGATA = " + customStr);
		PlatformAdapter.GATASendEvent("weltevelShClient", customStr);
	}
	
	
	
	public static void ConnectServerToGATA(string account, string gameRegion)
	{
		// Sends nothing unless both values are non-empty. Because of this, the two helpers below
		// never return empty here, and each appended ";" follows a real field.
		if(account == null || account == string.Empty || gameRegion == null || gameRegion == string.Empty)
		{
			return;
		}
		
		string customStr = DeviceInfoStr + GetAppVersionStr();

		customStr = customStr + GetAccountIdStr(account) + ";";
		
		customStr = customStr + GetGameRegionStr(gameRegion) + ";";
		
		customStr += "desc:4";
		
		WeltevelLogger.info("=== ConnectServerToGATA = " + customStr);
		PlatformAdapter.GATASendEvent("weltevelShClient", customStr);
	}
	
	
	
	public static void SendSpgDownloadToGATA(string spgIndexStr, string customInfo)
	{

		string customStr = DeviceInfoStr + GetAppVersionStr();
		// customInfo is inserted as is, with ";" added after it.
		if(customInfo != null && customInfo != string.Empty)
		{
			customStr = customStr + customInfo + ";";
		}
		
		
		// The desc code is spgIndex + 5, so index 1 gives "desc:6" and index 3 gives "desc:8". If
		// spgIndexStr is null or not an integer, TryParse fails and no event is sent, even though
		// customStr has already been built.
		int spgIndex = -1;
		if(int.TryParse(spgIndexStr, out spgIndex))
		{
			customStr = customStr + "desc:" + (6 + spgIndex - 1).ToString();
			WeltevelLogger.info("========== SendSpgDownloadToGATA " + customStr);
			PlatformAdapter.GATASendEvent("weltevelShClient", customStr);
		}
		
	}
	
	
	public static void SendPlayCGEventToGATA()
	{
		// Desc code 5, with no extra fields.
		string customStr = DeviceInfoStr;
		customStr += GetAppVersionStr();
		customStr += "desc:5";
		WeltevelLogger.info("========== SendPlayCGEventToGATA " + customStr);
		PlatformAdapter.GATASendEvent("weltevelShClient", customStr);
	}	
	
	
	
	public static void SendCustomEventToGATA(string customEventStr)
	{
		if(customEventStr == null || customEventStr == string.Empty)
		{
			return;
		}
		
		// The caller's text is appended unchanged, with no ";" or desc code added, so it must
		// contain its own fields.
		string customStr = DeviceInfoStr + GetAppVersionStr() + customEventStr;
		WeltevelLogger.info("========== SendCustomEventToGATA " + customStr);
		PlatformAdapter.GATASendEvent("weltevelShClient", customStr);
	}

	
	
}
