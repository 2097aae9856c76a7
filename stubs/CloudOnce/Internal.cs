// Stand-in for CloudOnce (Trollpants.CloudOnce.Internal): achievement and leaderboard handles; submitted scores are kept in memory.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Trollpants.CloudOnce.Internal {
	public class UnifiedAchievement {
		public UnifiedAchievement(string internalId, string platformId) {
		}
	}

	public class UnifiedLeaderboard {
		readonly List<long> mSubmittedScores = new List<long>();

		public UnifiedLeaderboard(string internalId, string platformId) {
			ID = platformId;
		}

		public string ID { get; private set; }

		/// <summary>Scores submitted so far, oldest first.</summary>
		public IReadOnlyList<long> SubmittedScores { get { return mSubmittedScores; } }

		public void SubmitScore(long score, Action<CloudRequestResult<bool>> callback = null) {
			mSubmittedScores.Add(score);
			Debug.Log("[CloudOnce] score submitted: " + score);
			if (callback != null) {
				callback(new CloudRequestResult<bool>(true));
			}
		}
	}
}
