// Stand-in for CloudOnce (Trollpants.CloudOnce): simulated sign-in, achievements, leaderboards and cloud save kept in PlayerPrefs; not a real service.
using System;
using System.Collections.Generic;
using Trollpants.CloudOnce.CloudPrefs;
using UnityEngine;

namespace Trollpants.CloudOnce {
	/// <summary>How a local and a cloud value are merged.</summary>
	public enum PersistenceType { Latest, Highest, Lowest }

	/// <summary>Result handed to a cloud request's callback.</summary>
	public class CloudRequestResult<T> {
		public CloudRequestResult(T result, string error = null) {
			Result = result;
			Error = error;
		}

		public T Result { get; private set; }
		public string Error { get; private set; }
		public bool HasError { get { return Error != null; } }
	}

	public static class Cloud {
		/// <summary>When true, Initialize never completes (as with an offline start). Defaults to CLOUDONCE_NEVER_INITIALIZE == "1".</summary>
		public static bool NeverInitialize = Environment.GetEnvironmentVariable("CLOUDONCE_NEVER_INITIALIZE") == "1";

		static readonly CloudLeaderboards msLeaderboards = new CloudLeaderboards();
		static readonly CloudAchievements msAchievements = new CloudAchievements();
		static readonly CloudStorage msStorage = new CloudStorage();

		public static event Action OnInitializeComplete;
		public static event Action<bool> OnCloudLoadComplete;
		public static event Action<bool> OnCloudSaveComplete;
		public static event Action<string[]> OnNewCloudValues;

		public static bool IsSignedIn { get; private set; }

		/// <summary>Null while not signed in.</summary>
		public static CloudLeaderboards Leaderboards { get { return IsSignedIn ? msLeaderboards : null; } }

		public static CloudAchievements Achievements { get { return msAchievements; } }

		public static CloudStorage Storage { get { return msStorage; } }

		/// <summary>Completes on a later frame (signing in when autoSignIn); with autoCloudLoad a load completes about a second after that.</summary>
		public static void Initialize(bool cloudSave, bool autoSignIn, bool autoCloudLoad) {
			if (NeverInitialize) {
				Debug.Log("[CloudOnce] initialize started; it will never complete");
				return;
			}
			Engine.Later(0f, () => {
				if (autoSignIn) {
					SignIn();
				}
				Debug.Log("[CloudOnce] initialized");
				if (OnInitializeComplete != null) OnInitializeComplete();
				if (autoCloudLoad) {
					Engine.Later(1f, () => Storage.Load());
				}
			});
		}

		public static void SignIn() {
			IsSignedIn = true;
			Debug.Log("[CloudOnce] signed in");
		}

		internal static void RaiseNewCloudValues(string[] ids) {
			if (OnNewCloudValues != null) OnNewCloudValues(ids);
		}

		internal static void RaiseCloudLoadComplete(bool success) {
			if (OnCloudLoadComplete != null) OnCloudLoadComplete(success);
		}

		internal static void RaiseCloudSaveComplete(bool success) {
			if (OnCloudSaveComplete != null) OnCloudSaveComplete(success);
		}
	}

	/// <summary>Leaderboard service, reachable while signed in.</summary>
	public class CloudLeaderboards {
		public void ShowOverlay(string id) {
			Debug.Log("[CloudOnce] leaderboard overlay shown: " + id);
		}
	}

	/// <summary>Achievement service; keeps the ids unlocked so far.</summary>
	public class CloudAchievements {
		readonly HashSet<string> mUnlocked = new HashSet<string>();

		public IReadOnlyCollection<string> Unlocked { get { return mUnlocked; } }

		public void UnlockAchievement(string id) {
			if (mUnlocked.Add(id)) {
				Debug.Log("[CloudOnce] achievement unlocked: " + id);
			}
		}
	}

	/// <summary>Merges the registered cloud variables with their cloud copies kept in PlayerPrefs.</summary>
	public class CloudStorage {
		/// <summary>Local value = merge(local, cloud) for every cloud variable, then the load events.</summary>
		public void Load() {
			List<string> changed = new List<string>();
			foreach (CloudInt variable in CloudInt.Registry) {
				int cloudValue;
				bool hasCloud = variable.TryGetCloudValue(out cloudValue);
				int merged = Merge(variable.PersistenceType, variable.Value, hasCloud, cloudValue);
				if (merged != variable.Value) {
					variable.Value = merged;
					changed.Add(variable.Key);
				}
			}
			Debug.Log("[CloudOnce] loaded, " + changed.Count + " value(s) changed");
			if (changed.Count > 0) {
				Cloud.RaiseNewCloudValues(changed.ToArray());
			}
			Cloud.RaiseCloudLoadComplete(true);
		}

		/// <summary>Cloud copy = merge(cloud, local) for every cloud variable (Latest: local), stored in PlayerPrefs.</summary>
		public void Save() {
			foreach (CloudInt variable in CloudInt.Registry) {
				int cloudValue;
				bool hasCloud = variable.TryGetCloudValue(out cloudValue);
				int merged = hasCloud ? Merge(variable.PersistenceType, cloudValue, true, variable.Value) : variable.Value;
				variable.SetCloudValue(merged);
			}
			PlayerPrefs.Save();
			Debug.Log("[CloudOnce] saved");
			Cloud.RaiseCloudSaveComplete(true);
		}

		/// <summary>Merges other into current: Highest keeps the larger, Lowest the smaller, Latest takes other when present.</summary>
		static int Merge(PersistenceType type, int current, bool hasOther, int other) {
			if (!hasOther) {
				return current;
			}
			switch (type) {
			case PersistenceType.Highest:
				return Math.Max(current, other);
			case PersistenceType.Lowest:
				return Math.Min(current, other);
			default:
				return other;
			}
		}
	}
}
