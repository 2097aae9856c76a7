// Stand-in for the Fyber ads SDK (FyberPlugin): simulated rewarded videos that become available and finish on later frames; no real ads.
using System;
using UnityEngine;

namespace FyberPlugin {
	public enum AdFormat { REWARDED_VIDEO, INTERSTITIAL, BANNER }

	public class Settings {
	}

	public class RequestError {
		public RequestError(string description) {
			Description = description;
		}

		public string Description { get; private set; }
	}

	public class Fyber {
		readonly string mAppId;

		Fyber(string appId) {
			mAppId = appId;
		}

		public static Fyber With(string appId) {
			return new Fyber(appId);
		}

		public Settings Start() {
			Debug.Log("[Fyber] started");
			return new Settings();
		}
	}

	/// <summary>An available ad; Start plays it.</summary>
	public class Ad {
		public Ad(AdFormat adFormat) {
			AdFormat = adFormat;
		}

		public AdFormat AdFormat { get; private set; }

		/// <summary>Raises AdStarted now and AdFinished with "CLOSE_FINISHED" on a later frame.</summary>
		public void Start() {
			Debug.Log("[Fyber] ad started: " + AdFormat);
			FyberCallback.RaiseAdStarted(this);
			Engine.Later(0f, () => {
				Debug.Log("[Fyber] ad finished: " + AdFormat);
				FyberCallback.RaiseAdFinished(new AdResult(AdFormat, "CLOSE_FINISHED"));
			});
		}
	}

	public class AdResult {
		public AdResult(AdFormat adFormat, string message) {
			AdFormat = adFormat;
			Message = message;
		}

		public AdFormat AdFormat { get; private set; }
		public string Message { get; private set; }
	}

	public class RewardedVideoRequester {
		bool mNotifyUserOnCompletion = true;

		public static RewardedVideoRequester Create() {
			return new RewardedVideoRequester();
		}

		public RewardedVideoRequester NotifyUserOnCompletion(bool notify) {
			// This flag is stored but never read in this stub; the real SDK uses it to show the
			// user a message when the video completes.
			mNotifyUserOnCompletion = notify;
			return this;
		}

		/// <summary>A rewarded video becomes available on a later frame.</summary>
		public void Request() {
			Debug.Log("[Fyber] rewarded video requested");
			// Each request succeeds here: AdNotAvailable, RequestFail and NativeError are never
			// raised, whereas the real SDK reports unfilled or failed requests through them.
			Engine.Later(0f, () => {
				Debug.Log("[Fyber] rewarded video available");
				FyberCallback.RaiseAdAvailable(new Ad(AdFormat.REWARDED_VIDEO));
			});
		}
	}

	public static class FyberCallback {
		public static event Action<string> NativeError;
		public static event Action<Ad> AdAvailable;
		public static event Action<AdFormat> AdNotAvailable;
		public static event Action<RequestError> RequestFail;
		public static event Action<Ad> AdStarted;
		public static event Action<AdResult> AdFinished;

		internal static void RaiseAdAvailable(Ad ad) {
			if (AdAvailable != null) AdAvailable(ad);
		}

		internal static void RaiseAdStarted(Ad ad) {
			if (AdStarted != null) AdStarted(ad);
		}

		internal static void RaiseAdFinished(AdResult result) {
			if (AdFinished != null) AdFinished(result);
		}
	}
}
