/*
 * Reads package and device details from the running Android activity through Unity's Java bridge
 * and caches them in static fields. Each property calls GetVersionInfo on first use, which fills
 * every cached field in one pass, so reading any one property fills in the rest. The two bool
 * properties test m_bundleVersion for null, since a bool has no unset state of its own. In the
 * editor GetVersionInfo returns before any Java call, so the string properties return null and the
 * lookup repeats on each access. GetIFA caches nothing and queries the advertising ID on every
 * call.
 */
using UnityEngine;

public class BundleVersionBindings
{
	protected static string m_bundleVersion = null;

	public static string BundleVersion
	{
		get
		{
			// Null means not loaded yet, so a null versionName from the package info keeps this
			// branch taken on later reads too.
			if (m_bundleVersion == null) {
				GetVersionInfo();
			}

			return m_bundleVersion;
		}
	}

	protected static string m_packageName;
	protected static string m_filesDir;
	protected static string m_unityLogFilePath;
	protected static bool m_deviceIsTV;
	protected static bool m_deviceSupportsImmersiveMode;

	public static string PackageName
	{
		get {
			if (m_packageName == null) {
				GetVersionInfo();
			}

			return m_packageName;
		}
	}

	public static string FilesDir
	{
		get {
			if (m_filesDir == null) {
				GetVersionInfo();
			}

			return m_filesDir;
		}
	}

	public static string UnityLogFilePath
	{
		get {
			if (m_unityLogFilePath == null) {
				GetVersionInfo();
			}

			return m_unityLogFilePath;
		}
	}

	public static bool DeviceSupportsImmersiveMode
	{
		get
		{
			if (m_bundleVersion == null) {
				GetVersionInfo();
			}

			return m_deviceSupportsImmersiveMode;
		}
	}

	public static bool IsDeviceTV
	{
		get {
			if (m_bundleVersion == null) {
				GetVersionInfo();
			}

			return m_deviceIsTV;
		}
	}

	/// <summary>
	/// Returns the advertising ID, or null if there is no info object or any Java call throws.
	/// limitedTracking is set only after all calls succeed, so on failure it stays false.
	/// </summary>
	public static string GetIFA(out bool limitedTracking)
	{
			limitedTracking = false;
			string advertisingId = null;
			try
			{
					bool limitAdTrackingEnabled = false;
					using (AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
					{
							using (AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
							{
									using (AndroidJavaClass client = new AndroidJavaClass("com.google.android.gms.ads.identifier.AdvertisingIdClient"))
									{
											using (AndroidJavaObject adInfo = client.CallStatic<AndroidJavaObject>("getAdvertisingIdInfo", new object[] {
																			currentActivity
																	})
															)
											{
													if (adInfo != null)
													{
															advertisingId = adInfo.Call<string>("getId", new object[] {
																	})
																	.ToString();
															limitAdTrackingEnabled = adInfo.Call<bool>("isLimitAdTrackingEnabled", new object[] {
																	});
													}
											}
									}
							}
					}
					limitedTracking = limitAdTrackingEnabled;
			}
			catch (System.Exception ex)
			{
					Debug.LogException(ex);
			}

			return advertisingId;
	}

	
	protected static void GetVersionInfo()
	{
		if (Application.isEditor) {
			return;
		}

		using (var player = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) {
			using (var activity = player.GetStatic<AndroidJavaObject>("currentActivity")) {
				using (var packageManager = activity.Call<AndroidJavaObject>("getPackageManager")) {
					using (var packageStr = activity.Call<AndroidJavaObject>("getPackageName")) {
						// Flags 0 requests the basic PackageInfo, which already carries
						// versionName.
						using (var packageInfo = packageManager.Call<AndroidJavaObject>("getPackageInfo", packageStr, 0)) {
							m_packageName = activity.Call<string>("getPackageName");
							m_bundleVersion = packageInfo.Get<string>("versionName");
						}
					}
				}
								
				using (var filesDir = activity.Call<AndroidJavaObject>("getFilesDir")) {
					m_filesDir = filesDir.Call<string>("getAbsolutePath");
				}
				
				// This block and the next catch their own exceptions, so the package and file
				// values read above stay set while the bool falls back to false.
				try {
					using (var uiModeManager = activity.Call<AndroidJavaObject>("getSystemService", "uimode")) {
						// A mode type of exactly 4 sets the TV flag, and any other value clears
						// it.
						m_deviceIsTV = uiModeManager.Call<int>("getCurrentModeType") == 4;
					}
				}
				catch (System.Exception) {
					m_deviceIsTV = false;
				}

				try {
					using (var res = activity.Call<AndroidJavaObject>("getResources")){
						int identifier = res.Call<int>("getIdentifier", "config_enableTranslucentDecor", "bool", "android");
						// getIdentifier returns 0 when the framework has no such bool resource, so
						// the flag defaults to false instead of reading an invalid ID.
						if(identifier == 0){
							m_deviceSupportsImmersiveMode = false; 
						} else {
							m_deviceSupportsImmersiveMode = res.Call<bool>("getBoolean", identifier);
						}
					}   
				}
				catch (System.Exception) {
					m_deviceSupportsImmersiveMode = false;
				}
			}
		}
	}
}
