/*
 * Runs one timed level. Awake registers the component as the static Active level, fits the camera
 * and scale to the level's size, and clears its flags. StartLevel resets the play clock and starts
 * the GameLoop coroutine, which adds each frame's elapsed Time.time to levelPlayTime while the
 * timer is limited and enabled, and ends the level as lost once defaultDuration is reached.
 * HandleWinningCondition ends play once per StartLevel, then after postWinDuration or
 * postFailDuration passes the result to Game.Instance.FinishLevel. Other components set flags and
 * end the level through Active, which OnDestroy clears.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Serialization;
using UnityEngine.UI;

[ExecuteInEditMode]
public class Level : MonoBehaviour 
{
    bool mFlagSet = false;// do not use this directly use using Named Flags instead
	/// <summary>
	/// Flags keyed by name; a name that was never set reads as false. Awake clears them.
	/// </summary>
	private Dictionary<string, bool> mNamedFlags = new Dictionary<string, bool>();

	/// <summary>
	/// The clock counts only while both this and isTimerEnabled are true; StopGameTimer and
	/// ResumeGameTimer switch this one at runtime.
	/// </summary>
	public bool isTimeLimited = true;
	
	public bool isTimerEnabled = true;
	public bool isTimeCritical = true;

	/// <summary>
	/// Side length of the square play area in world units, used to scale the level to the camera,
	/// as bounds by exit triggers and for the gizmo.
	/// </summary>
	public float size = 10;

	/// <summary>
	/// Seconds of counted play after which GameLoop ends the level as lost.
	/// </summary>
	[Header("Durations")]
	public float defaultDuration = 4;

	public float minDuration = 2;

	[Header("Level Identity")]
	public string levelName = string.Empty;
	public int difficulty = 1;
	public int variant = 1;

    public bool isBossLevel;

	public InputHandler.ActionKey actionKey;

	/// <summary>
	/// Seconds from HandleWinningCondition to FinishLevel after a win; postFailDuration is used
	/// after a loss.
	/// </summary>
	public float postWinDuration = 1.5f;
	[Header("Post Durations")]
	[FormerlySerializedAs("postGameDuration")]
	[SerializeField]
	public float postFailDuration;
	public bool musicFadeOutOverride;

	[Header("Music")]
    public List<AudioClip> gameMusic = new List<AudioClip>();
    public float gameMusicFadeOutDelay = -.5f;
    public float gameMusicFadeOutDuration = .5f;
    public float gameMusicVolume = 1f;

	public uScript_GameLevelEvents gameLevelEvents;

	/// <summary>
	/// Seconds counted by GameLoop, reset to zero by StartLevel and when the delayed finish runs.
	/// </summary>
	float levelPlayTime;

	/// <summary>
	/// Never read or changed.
	/// </summary>
	float levelInitTime = 0.1f;
    bool isPlaying = true;

	/// <summary>
	/// Time.time of the last count; GameLoop adds the gap since this value, so moving it forward
	/// keeps that time out of the count.
	/// </summary>
	float lastTime;
    bool testingMode = false;
	bool mLevelInitcomplete = false;

    /// <summary>
    /// Set in Awake during play and cleared in OnDestroy only while it still points to the
    /// destroyed level.
    /// </summary>
    static Level msActiveLevel = null;
	bool mLevelPause = false;
	float mPauseSince;

	public static Level Active
	{
		get
		{
			return msActiveLevel;
		}
	}

    public bool TestingMode
    {
        get
        {
            return testingMode;
        }
    }

    public float LevelPlayTime
    {
        get 
        {
            return levelPlayTime;
        }
    }

    public bool Playing 
	{
		get 
		{
			return isPlaying;
		}
	}

	public bool LevelPause
	{
		get {
			return mLevelPause;
		}
	}
	
    [FriendlyName("On MenuFlyIn")]
    public event uScriptEventHandler OnMenuFlyIn;
    
    /// <summary>
    /// Makes every child Rigidbody2D kinematic with zero velocity and stops every child Animator;
    /// isPlaying and the timer are left as they are.
    /// </summary>
    public void StopLevel()
    {
        Rigidbody2D[] bodys = GetComponentsInChildren<Rigidbody2D>();
        Animator[] anim = GetComponentsInChildren<Animator>();

        if (bodys.Length > 0)
        {
            // judge to what should be stopped
            for (int i = 0; i < bodys.Length; i++)
            {
                bodys[i].isKinematic = true;
                bodys[i].velocity = Vector2.zero;
            }
        }

        if (anim.Length > 0)
        {
            // judge to what should be stopped
            for (int i = 0; i < anim.Length; i++)
            {
                anim[i].Stop();
            }
        }
    }
    
	public bool LevelInitComplete
	{
		get
		{
			return mLevelInitcomplete;
		}
	}

	// class that communicates to script
	public class GameEventArgs : System.EventArgs 
    {
	
		// Constructor
		public GameEventArgs (string eventName, GameObject sender) {
			m_Sender = sender;
			m_EventName = eventName;
		}
		
		private string m_EventName;
		[FriendlyName("Event Name", "The name of the custom event.")]
		public string EventName 
        {
			get {
				return m_EventName;
			}
		}
		
		private GameObject m_Sender;
		[FriendlyName("Sender", "The GameObject that sent this event (if available).")]
		public GameObject Sender 
        {
			get {
				return m_Sender;
			}
		}
	}
	
	//communcation to script
	public delegate void uScriptEventHandler (object sender, GameEventArgs args);
	
	//std functions
	void Awake ()
    {
		// With ExecuteInEditMode Awake also runs in the editor, where this leaves camera, Active
		// and flags untouched.
		if (!Application.isPlaying)
		{
			return;
		}
		// Sicherstellen, dass der Spieler an der richtigen Stelle steht..
		Camera.main.orthographicSize = size;
		transform.localPosition = Vector3.zero;

		msActiveLevel = this;

		mFlagSet = false;
		mNamedFlags.Clear();

        mLevelInitcomplete = true;

		// Runs after the camera size is set to size, so scale = 2 * size / size = 2; e.g. size 10
		// gives a camera height of 20 and scale 2.
		UpdatePosition ();
    }

	void OnDestroy()
	{
		if (!Application.isPlaying)
		{
			return;
		}
		if (msActiveLevel == this)
		{
			msActiveLevel = null;
		}
    }

	public void ReceiveTick(bool touchActive=true)
	{
		// Ticks are dropped while no event target is set or the level is paused.
		if (gameLevelEvents != null && !LevelPause) {
			gameLevelEvents.ReceiveTick (touchActive);
		}
	}

	public void StartLevel()
	{	
		UpdatePosition ();


		mLevelInitcomplete = false;

		// With the timer disabled the limit is not switched on, so GameLoop never counts.
		if (isTimeLimited && isTimerEnabled)
		{
			ResumeGameTimer();
		}
        
		Game.Instance.SetTimerEnabled( isTimerEnabled );

		isPlaying = true;
		lastTime = Time.time;
		levelPlayTime = 0f;
		
		StartCoroutine(GameLoop());
	}
	
	/// <summary>
	/// The inner loop counts once per frame while playing and both timer switches are on; otherwise
	/// the outer loop waits a frame and checks again, so StopGameTimer pauses counting without
	/// ending the coroutine.
	/// </summary>
	IEnumerator GameLoop () 
	{
		while(true)
		{
			if (Time.timeScale==0f) {
				yield return null;
			}
			while (isPlaying) 
			{
				if (!isTimeLimited) 
				{
					break;
				}
				if (!isTimerEnabled) 
				{
					break;
				}

				if (Time.timeScale==0f ) 
				{
					yield return null;
				}

				// Example: lastTime 3.00 and Time.time 3.02 add 0.02 s; Time.time follows
				// timeScale, so slowed time counts slower.
				levelPlayTime += Time.time - lastTime;

				lastTime = Time.time;

				// HandleWinningCondition clears isPlaying, so the inner loop exits after this
				// frame.
				if (levelPlayTime >= defaultDuration) 
				{
                    SendMessage("OnTimeOver", SendMessageOptions.DontRequireReceiver);
					Game.Instance.TimeOver();
                    HandleWinningCondition(false);
				}

				// Skips the progress refresh on the frame the level was just ended.
				if (isPlaying) 
				{
					Game.Instance.RefreshProgressBar();
				}

				yield return null;
			}
			
			yield return null;
		}
	}

	public void StopGameTimer()
	{
		// The loop stops counting; resuming counts on from the moment of the resume.
		isTimeLimited = false;
	}

	public void ResumeGameTimer()
	{
		isTimeLimited = true;
		lastTime = Time.time;
	}

	/// <summary>
	/// Moving lastTime ahead by delay takes that many seconds off what the clock counts, e.g. delay
	/// 1 holds the clock back one second.
	/// </summary>
	public void AddTodoTime(float delay) 
	{
		lastTime += delay;
	}

	void Start ()
	{
		if (!Application.isPlaying)
		{
			return;
		}
	}

	/// <summary>
	/// Passes this GameObject's name and the GameObject itself; nothing happens with no handler
	/// attached.
	/// </summary>
	public void InformMenuFlyIn()
	{
		if (OnMenuFlyIn != null)
		{
			GameEventArgs ev = new GameEventArgs(gameObject.name, gameObject);
			OnMenuFlyIn(this, ev);
		}
	}

	IEnumerator startLevelInTestMode() {
		while (Game.Instance==null && !LevelInitComplete) {
			yield return new WaitForSeconds (0.01f);
		}
	}


    void Update()
    {
    }

    void UpdatePosition()
    {
        Transform transform = this.transform;

        float orthSize = Camera.main.orthographicSize * 2;
        float scale = orthSize / size;

        transform.localScale = new Vector3(scale, scale, 1);
    }

    void OnDrawGizmos()
    {
        Gizmos.color = Color.white;
        Gizmos.DrawWireCube(transform.position, new Vector3(size, size, 0));
    }

	/// <summary>
	/// Once play has ended it returns false and does nothing, so only the first result counts until
	/// StartLevel runs again; otherwise it stops play, returns true and leaves FinishLevel to the
	/// delayed callback.
	/// </summary>
	public bool HandleWinningCondition(bool won) 
	{
		if (!isPlaying) 
		{
			return false;
		}

        Game.Instance.RefreshProgressBar();

		Game.Instance.winFailMenu.PlayPreWinFailSound(won);

		isPlaying = false;
		
		// With defaults a win waits 1.5 s before FinishLevel.
		float duration = (won) ? postWinDuration : postFailDuration;
		
		StartCoroutine(CommonFunction.ExecuteCoroutine (()=>{			
			levelPlayTime = 0f;
			Game.Instance.FinishLevel(won);
		}, duration));
        return true;
	}

	public bool IsFlagSet ()
	{
		return mFlagSet;
	}

	public void SetFlag ()
	{
		mFlagSet = true;
	}

	public void RemoveFlag ()
	{
		mFlagSet = false;
	}

	public void SetNamedFlag(string name)
	{
		mNamedFlags[name] = true;
	}

	public void RemoveNamedFlag(string name)
	{
		mNamedFlags[name] = false;
	}

	public bool IsNamedFlagSet (string name)
	{
		if (!mNamedFlags.ContainsKey (name)) {
			return false;
		}
		return mNamedFlags [name];
	}

	public string levelToDoText
	{
		get
		{
			// Looks up levelName plus _Description in the Levels table, empty when missing.
			return Localize.GetLocalizedStringOrDefault("Levels", levelName + "_Description", string.Empty);
		} 
	}

	public string levelChallangeText
	{
		get
		{
			return Localize.GetLocalizedStringOrDefault("Levels", levelName + "_ShortDesc", string.Empty);
		}
	}

	public override string ToString()
	{
		// e.g. levelName Forest, difficulty 2, variant 1 gives Forest_D2_V1.
		return levelName + "_D" + difficulty.ToString() + "_V" + variant.ToString();
	}
}
