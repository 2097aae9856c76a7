// Stand-in for the device side of Unity: AndroidJavaClass/AndroidJavaObject as a plain Android device
// that answers from Application's values (package name, version name, files dir, UI mode, resources),
// with Google Play services on which the user has limited ad tracking: the advertising id is Android's
// all-zero id and isLimitAdTrackingEnabled is true. Any other class is absent. WWW does a real HTTP GET;
// a coroutine waiting on it holds the frame until the answer (or the timeout), so runs repeat exactly.
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		internal string m_Kind;
		internal object m_Value;

		internal AndroidJavaObject(string kind, object value = null) { m_Kind = kind; m_Value = value; }

		public void Dispose() { }

		object Answer(string method, object[] args)
		{
			switch (m_Kind + "." + method)
			{
				case "UnityPlayer.currentActivity": return new AndroidJavaObject("activity");
				case "activity.getPackageManager": return new AndroidJavaObject("packageManager");
				case "activity.getPackageName": return Application.identifier;
				case "activity.getFilesDir": return new AndroidJavaObject("file", Application.persistentDataPath);
				case "activity.getSystemService": return new AndroidJavaObject("service:" + args[0]);
				case "activity.getResources": return new AndroidJavaObject("resources");
				case "packageManager.getPackageInfo": return new AndroidJavaObject("packageInfo");
				case "packageInfo.versionName": return Application.version;
				case "file.getAbsolutePath": return m_Value;
				case "service:uimode.getCurrentModeType": return 1;
				case "resources.getIdentifier": return 0;
				case "AdvertisingIdClient.getAdvertisingIdInfo": return new AndroidJavaObject("adInfo");
				case "adInfo.getId": return "00000000-0000-0000-0000-000000000000";
				case "adInfo.isLimitAdTrackingEnabled": return true;
			}
			throw new Exception("java.lang.NoSuchMethodError: " + m_Kind + "." + method);
		}

		static T As<T>(object value)
		{
			if (typeof(T) == typeof(AndroidJavaObject) && !(value is AndroidJavaObject))
				return (T)(object)new AndroidJavaObject("string", value);
			return (T)value;
		}

		public T Call<T>(string methodName, params object[] args) { return As<T>(Answer(methodName, args)); }

		public T Get<T>(string fieldName) { return As<T>(Answer(fieldName, null)); }

		public T GetStatic<T>(string fieldName) { return As<T>(Answer(fieldName, null)); }

		public T CallStatic<T>(string methodName, params object[] args) { return As<T>(Answer(methodName, args)); }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(Kind(className)) { }

		static string Kind(string className)
		{
			switch (className)
			{
				case "com.unity3d.player.UnityPlayer": return "UnityPlayer";
				case "com.google.android.gms.ads.identifier.AdvertisingIdClient": return "AdvertisingIdClient";
			}
			throw new Exception("java.lang.ClassNotFoundException: " + className);
		}
	}

	public class WWW : YieldInstruction
	{
		static readonly HttpClient s_Client = new HttpClient { Timeout = TimeSpan.FromSeconds(5) };
		readonly Task<string> m_Task;

		public WWW(string url)
		{
			Engine.Log("[WWW] GET " + url);
			m_Task = Task.Run(async () => {
				HttpResponseMessage response = await s_Client.GetAsync(url);
				response.EnsureSuccessStatusCode();
				return await response.Content.ReadAsStringAsync();
			});
		}

		public string text { get { return m_Task.IsCompletedSuccessfully ? m_Task.Result : ""; } }

		public string error
		{
			get { return m_Task.IsFaulted ? m_Task.Exception.GetBaseException().Message : (m_Task.IsCanceled ? "timeout" : null); }
		}

		internal override bool KeepWaiting { get { ((IAsyncResult)m_Task).AsyncWaitHandle.WaitOne(); return false; } }

		public static string EscapeURL(string s) { return Uri.EscapeDataString(s); }
	}
}
