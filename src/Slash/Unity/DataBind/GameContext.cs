namespace Slash.Unity.DataBind {
    using Slash.Unity.DataBind.Core.Data;
    using UnityEngine;
	using Trollpants.CloudOnce;

    /// <summary>
    /// Data-bindable context class. All public properties can be bound in Unity3d objects using the specified bindings.
    /// </summary>
    public class GameContext : Context
    {

        /// <summary>
        /// Property for bindable member "HighScore".
        /// </summary>
        private readonly Property<int> highScoreProperty = new Property<int>();

        /// <summary>
        /// Property for bindable member "Score".
        /// </summary>
        private readonly Property<int> scoreProperty = new Property<int>();

        private readonly Property<string> challangeTextProperty = new Property<string>();

        private readonly Property<string> toDoTextProperty = new Property<string>();
        
        /// <summary>
        /// Initializes a new instance of the <see cref="GameContext" /> class.
        /// </summary>
        public GameContext()
        {
            // Setting HighScore to 0 here also writes 0 into the cloud variable until a cloud load
            // replaces it.
            Score = 0;
            HighScore = 0;
            ToDoText = string.Empty;
            ChallangeText = string.Empty;

			// Subscribes to static cloud events, so the handlers stay attached for the process
			// lifetime even if this context is dropped.
			Cloud.OnNewCloudValues += Cloud_OnNewCloudValues;
			Cloud.OnCloudLoadComplete += Cloud_OnCloudDataLoadComplete;
        }

		void Cloud_OnNewCloudValues(string[] valueIds)
		{
			MonoBehaviour.print("[CloudOnce] Cloud_OnNewCloudValues");
			LoadValuesFromCloud();
		}

		/// <summary>
		/// On a failed load the current high score is left untouched.
		/// </summary>
		void Cloud_OnCloudDataLoadComplete(bool result) 
		{
			MonoBehaviour.print("[CloudOnce] Cloud_OnCloudDataLoadComplete");
			if (result)
			{
				LoadValuesFromCloud();  	
			}
		}

		public static void StartCloudLoad()
		{
			Cloud.Storage.Load();
		}

		/// <summary>
		/// Assigning HighScore also writes the value back to the cloud variable, then passes it on
		/// to the level score.
		/// </summary>
		public void LoadValuesFromCloud()
		{
			HighScore = CloudVariables.HighScore;
			Game.UpdateLevelScore(HighScore, true);
		}

		public void SaveToCloud() 
		{
			MonoBehaviour.print("[CloudOnce] SaveToCloud");
			Cloud.Storage.Save();
		}

        
        /// <summary>
        /// Gets or sets the HighScore.
        /// </summary>
        /// <value>
        /// The HighScore.
        /// </value>
		public int HighScore 
        {
            get
            {
                return this.highScoreProperty.Value;
            }

            // The cloud variable is written before the bindable value, so bound UI changes always
            // see a matching cloud copy; nothing is saved until SaveToCloud.
            set
            {
				CloudVariables.HighScore = value;
                this.highScoreProperty.Value = value;
            }
        }

        /// <summary>
        /// Gets or sets the Score.
        /// </summary>
        /// <value>
        /// The Score.
        /// </value>
		public int Score 
        {
            get
            {
                return this.scoreProperty.Value;
            }

            set
            {
                this.scoreProperty.Value = value;
            }
        }

		public string ToDoText 
		{
			get
			{
				return this.toDoTextProperty.Value;
			}
			
			set
			{
				this.toDoTextProperty.Value = value;
			}
		}

		public string ChallangeText 
		{
			get
			{
				return this.challangeTextProperty.Value;
			}
			
			set
			{
				this.challangeTextProperty.Value = value;
			}
		}

		public void OnChangeText() 
		{
						
		}

    }
}
