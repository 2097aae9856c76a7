// Stand-in for CloudOnce (Trollpants.CloudOnce.CloudPrefs): a synced int whose local value lives in memory and whose cloud copy lives in PlayerPrefs.
using System.Collections.Generic;
using UnityEngine;

namespace Trollpants.CloudOnce.CloudPrefs {
	public class CloudInt {
		/// <summary>Every CloudInt created so far; the cloud storage loads and saves these.</summary>
		internal static readonly List<CloudInt> Registry = new List<CloudInt>();

		public CloudInt(string key, PersistenceType persistenceType, int defaultValue) {
			Key = key;
			PersistenceType = persistenceType;
			Value = defaultValue;
			Registry.Add(this);
		}

		public string Key { get; private set; }
		public PersistenceType PersistenceType { get; private set; }

		/// <summary>Local value; reads as the default until a value is stored.</summary>
		public int Value { get; set; }

		string PrefsKey { get { return "CloudOnce." + Key; } }

		/// <summary>Reads the cloud copy from PlayerPrefs, when one was saved.</summary>
		internal bool TryGetCloudValue(out int value) {
			if (PlayerPrefs.HasKey(PrefsKey)) {
				value = PlayerPrefs.GetInt(PrefsKey, 0);
				return true;
			}
			value = 0;
			return false;
		}

		internal void SetCloudValue(int value) {
			PlayerPrefs.SetInt(PrefsKey, value);
		}
	}
}
