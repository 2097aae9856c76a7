/*
 * Exposes a game's cloud services as static members: Achievements and Leaderboards hand out shared
 * unified objects, CloudIDs returns their raw ID strings, and CloudVariables wraps two
 * cloud-stored integers. The ID string given to each unified object equals the one CloudIDs
 * returns under the same name, so editing one without the other makes them disagree. No call order
 * is needed, because each class builds its objects in its static field initializers the first time
 * the class is used.
 */
using Trollpants.CloudOnce.Internal;

namespace Trollpants.CloudOnce
{
    public static class Achievements
    {
        /// <summary>
        /// Each achievement pairs an internal name with a platform ID. The getters below return
        /// these same instances on every call, so any state kept in them is shared by all callers.
        /// </summary>
        private static readonly UnifiedAchievement s_level25 = new UnifiedAchievement("Level25", "YOUR_LEVEL25_ACHIEVEMENT_ID");
        private static readonly UnifiedAchievement s_level50 = new UnifiedAchievement("Level50", "YOUR_LEVEL50_ACHIEVEMENT_ID");
        private static readonly UnifiedAchievement s_level100 = new UnifiedAchievement("Level100", "YOUR_LEVEL100_ACHIEVEMENT_ID");
        private static readonly UnifiedAchievement s_level150 = new UnifiedAchievement("Level150", "YOUR_LEVEL150_ACHIEVEMENT_ID");
        private static readonly UnifiedAchievement s_level200 = new UnifiedAchievement("Level200", "YOUR_LEVEL200_ACHIEVEMENT_ID");
        private static readonly UnifiedAchievement s_level250 = new UnifiedAchievement("Level250", "YOUR_LEVEL250_ACHIEVEMENT_ID");

        /// <summary>Level 25</summary>
        public static UnifiedAchievement Level25 { get { return s_level25; } }

        /// <summary>Level 50</summary>
        public static UnifiedAchievement Level50 { get { return s_level50; } }

        /// <summary>Level 100</summary>
        public static UnifiedAchievement Level100 { get { return s_level100; } }

        /// <summary>Level 150</summary>
        public static UnifiedAchievement Level150 { get { return s_level150; } }

        /// <summary>Level 200</summary>
        public static UnifiedAchievement Level200 { get { return s_level200; } }

        /// <summary>Level 250</summary>
        public static UnifiedAchievement Level250 { get { return s_level250; } }
    }

    public static class CloudIDs
    {
        /// <summary>
        /// Each string here must match the second argument of the field with the same name in
        /// Achievements.
        /// </summary>
        public static class AchievementIDs
        {
           /// <summary>Level 25</summary>
            public static string Level25 { get { return "YOUR_LEVEL25_ACHIEVEMENT_ID"; } }

            /// <summary>Level 50</summary>
            public static string Level50 { get { return "YOUR_LEVEL50_ACHIEVEMENT_ID"; } }

            /// <summary>Level 100</summary>
            public static string Level100 { get { return "YOUR_LEVEL100_ACHIEVEMENT_ID"; } }

            /// <summary>Level 150</summary>
            public static string Level150 { get { return "YOUR_LEVEL150_ACHIEVEMENT_ID"; } }

            /// <summary>Level 200</summary>
            public static string Level200 { get { return "YOUR_LEVEL200_ACHIEVEMENT_ID"; } }

            /// <summary>Level 250</summary>
            public static string Level250 { get { return "YOUR_LEVEL250_ACHIEVEMENT_ID"; } }
        }

        public static class LeaderboardIDs
        {
           /// <summary>
           /// This is the same string that is passed to the HighScore leaderboard in Leaderboards.
           /// </summary>
           public static string HighScore { get { return "YOUR_HIGHSCORE_LEADERBOARD_ID"; } }
        }
    }

    public static class CloudVariables
    {
        /// <summary>
        /// Both ints start at 0 and use PersistenceType.Highest. The properties below read and
        /// write through Value, so each assignment goes to the CloudInt and not to a plain field.
        /// </summary>
        private static readonly CloudPrefs.CloudInt s_highScore = new CloudPrefs.CloudInt("HighScore", PersistenceType.Highest, 0);
        private static readonly CloudPrefs.CloudInt s_highScoreSubmitted = new CloudPrefs.CloudInt("HighScoreSubmitted", PersistenceType.Highest, 0);

        /// <summary>High score</summary>
        public static int HighScore { get { return s_highScore.Value; } set { s_highScore.Value = value; } }

        /// <summary>High score submitted</summary>
        public static int HighScoreSubmitted { get { return s_highScoreSubmitted.Value; } set { s_highScoreSubmitted.Value = value; } }
    }

    public static class Leaderboards
    {
        /// <summary>
        /// This is the only leaderboard defined here, and its getter returns this same instance on
        /// every call.
        /// </summary>
        private static readonly UnifiedLeaderboard s_highScore = new UnifiedLeaderboard("HighScore", "YOUR_HIGHSCORE_LEADERBOARD_ID");

        /// <summary>High score</summary>
        public static UnifiedLeaderboard HighScore { get { return s_highScore; } }
    }
}
