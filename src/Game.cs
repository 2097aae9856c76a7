/*
 * Runs the level-based game loop for one scene, with Game as a single shared instance reached
 * through Instance. Start shows a "go" screen and enters WaitBeforeStartCoroutine, which picks the
 * next level prefab, slides the game panel in and shows either a level intro or the to-do overlay.
 * LoadNextLevel instantiates that prefab with time frozen, and StartNextLevel restores the speed,
 * starts music and waits for the level's setup before starting it. FinishLevel fades the music,
 * takes a life on failure, slides the menu in, unloads the level and branches to the win, fail or
 * game-over routines. The win and fail routines lead through ActionScreenAndStartCouroutine back
 * to WaitBeforeStartCoroutine, and a left swipe between levels skips the wait. The level counter
 * (also the score), lives, speed, difficulty and the static data-binding context msGameContext are
 * shared across all of these routines.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.Analytics;
using DG.Tweening;
using SVGImporter;
using Slash.Unity.DataBind;
using Trollpants.CloudOnce;

/// <summary>
/// Awake registers only the first instance in msInstance. Later instances log an error and stay
/// unregistered.
/// </summary>
public class Game : MonoBehaviour {
	/// <summary>
	/// Static, so it outlives scene loads. It is created lazily by Start or InitGameContext and
	/// holds Score, HighScore and the to-do texts. After each change it is assigned to a
	/// ContextHolder again so the bound UI refreshes.
	/// </summary>
	private static Slash.Unity.DataBind.GameContext msGameContext;

	public AudioListener audioListner;

	public Camera UICamera;
	public Camera GameCamera;

	public GameObject canvas;
	public MenuCanvas menuCanvas;
	public GameObject gameCanvas;
	public GameObject menuCanvasMask;
	public GameObject gameCanvasPanel;
	public GameObject foregroundCanvas;
	public GameObject newHighscore;

	public readonly static int ksSlowDeviceLoadDelay = 2000;

	public readonly static float ksGameOverAnimDelay = 0.3f;
	private static bool ksDummyRewardSucceeds = true;

	public readonly static string kGameSceneName = "GameScene";
	public readonly static string kLoadingSceneName = "LoadingScene";
	public readonly static string kMainMenuSceneName = "MainMenuScene";
	public readonly static string kEditorTestSceneName = "GameScene";

	public readonly static int ksMaxLevelDifficulty = 4;

	private static int msMutedState = -1;   // We store this here so if the game is muted we don't need to access player prefs every frame

	[Header("Game Testing")]
	public int simulatingLevel;
	public float startFromSpeed;
	public int startFromLevelNum;
	public int startFromDifficulty;
	public Level startFromLevel = null;
	public int startFromBackgroundNumber;

	public static bool Muted {  // Should the audio listener be muted
		get {
			// -1 means the preference has not been read yet. Any nonzero stored value counts as
			// muted.
			if (msMutedState == -1) msMutedState = PlayerPrefs.GetInt("Muted", 0);  // If we don't know read the player prefs
			return msMutedState != 0;
		}
		set {
			// Goes through the getter so the cache is filled before comparing. Setting the value
			// it already has skips the PlayerPrefs write and Save.
			bool curVal = Muted;
			if (value != curVal) {		// If it's new save that in player prefs
				msMutedState = value ? 1 : 0;
				PlayerPrefs.SetInt("Muted", msMutedState);
				PlayerPrefs.Save();
			}
		}
	}

	//AUDIO
	[Header("Menu")]
	public AudioClip buttonPressSound;
	public AudioClip buttonReleaseSound;
	
	[Header("On GameStart")]
	public GameObject goScreen;
	public AudioClip goSound;
	/// <summary>
	/// Start waits goDelay seconds, shows goScreen, plays goSound goSoundDelay seconds later and
	/// hides the screen after gameStartDelay seconds.
	/// </summary>
	public float goDelay = 2.0f;
	public float goSoundDelay = 0.2f;
	public float gameStartDelay = 0.5f;
	public List<AnimationProperties> goAnimations;

	[Space (30)]
	[Header("Pause Screen")]
	public GameObject pauseScreen;
	public AudioClip pauseScreenSound;
	public float pauseScreenSoundVolume = 1.0f;
	[Header("Pause Screen - on Close")]
	public List<AnimationProperties> pauseScreenAnimations;
	public Button pauseScreenPlayButton;

	[Space (15)]
	[Header("GameOver Screen")]
	public GameObject gameOverScreen;

	public GameObject newHighscorePanel;
	public AudioClip newHighscoreSound;
	[Range(0, 1)]
	public float newHighscoreSoundVolume = 1.0f;

	public GameObject scoreBox;

	public AudioClip gameOverSound;
	[Range(0, 1)]
	public float gameOverSoundVolume = 1.0f;
	[Header("GameOver Screen - on Close")]
	public List<AnimationProperties> gameOverScreenAnimations;
	[Header("DarkenLayer")]
	public Image darkenLayer;	// Covers the game when menu is open
	public float darkenLayerBlendIntensity = 0.5f;
	public float darkenLayerBlendTime = 0.5f;
	public AnimationProperties darkenLayerAnimation;

	[Header("Leaderboard")]
	public List<AnimationProperties> leaderboardDisableAnimations;

	[Header("Game Skin Manager")]
	public GameSkinManager gameSkinManager;

	public SVGImage svgBackgroundOld;
	public RawTiledImage texBackgroundOld;
	public SVGImage svgBackgroundNew;
	public RawTiledImage texBackgroundNew;
	public float fadeSpeed = 1.0f;

	public GameObject pauseButtonOld;
	public GameObject pauseButtonNew;

	[Header("Highscore (Best)")]
	public LevelCaption levelCaption;
	public string highscoreNormalText = "BEST: ";
	public string highscoreNewBestText = "NEW BEST: ";
	public Color highscoreNewBestColor = Color.yellow;

	[Header("Countdown")]
	public GameObject countdownObject;
	public List<AnimationProperties> countdownAnimations;

	[Header("Health Panel")]
	public HealthPanel healthPanel;

	[Header("ToDo Options")]
	public Image toDoOverlay;
	public AnimationProperties toDoAnimationProperties;
	public float showToDoDelay = 0.3f;

	public Confetti confetti;
	public float duration = 2.0f;
	public float introToToDoFadeInTime = 0.5f;
	public List<AudioClip> toDoStartSounds = new List<AudioClip>();
	[Range (0, 1)]
	public float toDoStartSoundsVolume = 0.75f;

	[Space (15)]

	public float flyInOutDuration = 0.35f;

	[Header("FlyOut")]
	public float flyOutSoundDelay = 0;
	[Range(0, 1)]
	public float flyOutSoundVolume = 1.0f;
	public List<AudioClip> flyOutSounds; 

	[Header("Win-Fail-Screen")]
	public float winScreenDuration = 1.2f;
	public float failScreenDuration = 0.5f;
	public float heartPloppDelay = 1.5f;

	[Header("Faster Animation")]
	public GameObject fasterAnimationParent;
	public float fasterAnimationDelay;
	public float fasterGameStartDelay;
	public List<AnimationProperties> fasterAnimation;
	public List<AudioClip> fasterAnimationSounds = new List<AudioClip>();
	[Range(0, 1)]
	public float fasterAnimationSoundVolume = 1.0f;

	[Header("BossLevel Animation")]
	public GameObject bossLevelAnimationParent;
	public float bossLevelAnimationDelay;
	public float bossLevelGameStartDelay;
	public List<AnimationProperties> bossLevelAnimation;
	public List<AudioClip> bossLevelAnimationSounds = new List<AudioClip>();
	[Range(0, 1)]
	public float bossLevelAnimationSoundVolume = 1.0f;

	[Header("LevelUp Animation")]
	public GameObject levelUpAnimationParent;
	public float levelUpAnimationDelay;
	public float levelUpGameStartDelay;
	public List<AnimationProperties> levelUpAnimation;
	public List<AudioClip> levelUpAnimationSounds = new List<AudioClip>();
	[Range(0, 1)]
	public float levelUpAnimationSoundVolume = 1.0f;

	[Header("SpeedUp Animation")]
	public GameObject speedUpAnimationParent;
	public float speedUpAnimationDelay;
	public float speedUpGameStartDelay;
	public List<AnimationProperties> speedUpAnimation;
	public List<AudioClip> speedUpAnimationSounds = new List<AudioClip>();
	[Range(0, 1)]
	public float speedUpAnimationSoundVolume = 1.0f;

	[Header("Rewarded Video")]
	public GameObject earnedLife;
	public GameObject rewardedVideo;

	[Header("Progress-Information")]
	public GameObject countdownPanel;
	public Image timerProgress;
	public Image timerBackground;
	public float timerBackgroundIntensity = 0.8f;
	public SVGImage timerFrame;
	public SVGAsset enabledProgressBar;
	public SVGAsset disabledProgressBar;
	/// <summary>
	/// A progress fraction from 0 to 1. RefreshProgressBar starts the looping critical-time sound
	/// once a time-critical level reaches it.
	/// </summary>
	public float startPlayingTimeElapsed = 0.66f;
	/// <summary>
	/// RefreshProgressBar interpolates across these colours by level progress, so the first entry
	/// is the colour at the start and the last is the colour at time-out.
	/// </summary>
	public List<Color> colorsOfProgress;

	public AudioClip timeOverSound;
	[Range(0, 1)]
	public float timeOverSoundVolume = 1.0f;
	public AudioClip criticalTimeSound;
	[Range(0, 1)]
	public float criticalTimeSoundVolume = 1.0f;

	public AudioSource gameMusicSource;
	public AudioClip defaultGameMusicClip;
	[Range(0, 1)]
	public float gameMusicVolume = 1.0f;

	public float musicFadeoutDelay = 0;
	public float musicFadeoutDuration = 0.5f;

	public AudioSource criticalTimeAudioSource;

	[Header("Level Intro")]
	public List<LevelIntro> levelIntro;

	[Header("GamePlay")]
	public float timeScaleStep = 0.2f;
	public float maxTimeScale = 1.0f;
	public float musicPauseFadeOutDuration = 0.5f;

	public bool repeatLevel = true;

	/// <summary>
	/// -1 marks the heart display as not yet built. The first call to SetCaptionAndLifes activates
	/// the hearts and records the count.
	/// </summary>
	private int lastNumLifes = -1;
	public int lifes = 3;

	[Header("Game Actions")]
	public int getGenerallyFasterEvery = 45;
	public int bossLevelEvery = 15;
	public int getFasterEvery = 5;

	/// <summary>
	/// The speed of the current or coming level. It is written into Time.timeScale on every start
	/// or unpause, and into the fly-in and fly-out tweens.
	/// </summary>
	private float timeScale = 1;

	public int startDifficulty = 1;
	/// <summary>
	/// Set together with timeScale for the next level. A queued level whose difficulty differs from
	/// this value causes the queue to be refilled.
	/// </summary>
	private int mDifficulty = 1;
	public int maxDifficulty = 3;

	/// <summary>
	/// The music index picked last time, kept so StartNextLevel avoids playing the same track twice
	/// in a row.
	/// </summary>
	private int mLastMusicIndex = -1;

	private static Game msInstance;

	private int mNumLifes = 0;
	/// <summary>
	/// The count of levels loaded so far. It also serves as the score for the caption, analytics,
	/// the leaderboard and achievements.
	/// </summary>
	private int mLevelNum = 0;
	private int mExtraLifesUsed = 0;

	/// <summary>
	/// Prefabs still to be played. The front entry is taken off for each level, and the list is
	/// refilled when it is empty or its difficulty no longer matches.
	/// </summary>
	private List<Level> mLevelQueue = new List<Level>();
	private List<Level> mBossLevelQueue = new List<Level>();

	/// <summary>
	/// mActiveLevel is the instantiated clone in play, or the scene's own level when testing.
	/// mComingLevel is the prefab chosen for the next round.
	/// </summary>
	private Level mActiveLevel = null;
	private Level mComingLevel;

	/// <summary>
	/// Set once a level has finished, so Update stops sending ticks to it during the menu fly-in.
	/// </summary>
	private bool mLevelOver = false;

	/// <summary>
	/// State for the single game-music fade. While mMusicFading is true, FadeOutMusic refuses to
	/// start another fade, and MusicFadeOut loops only while it stays true.
	/// </summary>
	private bool mMusicFading = false;
	private float mMusicFadingDelay = 0.0f; 		// timeOffset until fade starts
	private float mMusicFadingDuration = 0.0f;
	private float mMusicFadingPos = 0.0f;

	/// <summary>
	/// True when a Level was already active at Start. That level is reused, never destroyed, and
	/// the game quits at game over instead of saving a score.
	/// </summary>
	private bool levelTesting = false;
	
	private static bool mComingFromMenu = false;

	private Animator[] mAllAnimators;

	private bool mPause = false;

	public bool Pause {
		get {
			return mPause;
		}
	}

	public static Game Instance {
		get {
			return msInstance;
		}
	}

	//SWIPE
	public enum SwipeState {
		SWIPED = 2,
		DISABLED = 1,
		SWIPEPOSSIBLE = 0
	}
	public SwipeState swipeState = SwipeState.DISABLED;
	public float fastForwardSpeed = 5.0f;

	[HideInInspector]
	public WinFailMenu winFailMenu;
	private Color mGameCameraColor;
	private bool isNewBest = false;
	/// <summary>
	/// A Time.realtimeSinceStartup threshold before which no rewarded video is offered again.
	/// Because it is static, it survives scene reloads within one run.
	/// </summary>
	private static float msOfferNextRewardAfter = 0.0f;

	private bool mGodModeTriggered = false;

	/// <summary>
	/// The skin ChangeSkin applies next. It wraps back to 0 after the last skin.
	/// </summary>
	private int mSkinIndex = 0;

	private bool mIsInGame = false;

	/// <summary>
	/// While set, PauseGame ignores every call and the pause button's parent is hidden.
	/// </summary>
	private bool mDisablePauseFunction = false;

    void Awake() {
		// A destroyed earlier instance compares equal to null under Unity's object equality, so a
		// reloaded scene can register its new Game here.
		if (msInstance != null) {
			Debug.LogError("Second Game object instance created");
			return;
		}

		msInstance = this;

		mNumLifes = lifes;

		// Music starts only through explicit Play calls, and loops unless PlayMusic or
		// MusicLoopEnable say otherwise.
		gameMusicSource.playOnAwake = false;
		gameMusicSource.loop = true;
	}

	public void SetTimerEnabled(bool enabled) {
		// Swaps only the frame graphic of the timer bar between its enabled and disabled assets.
		timerFrame.vectorGraphics = enabled ? enabledProgressBar : disabledProgressBar;
	}

	public void OnActionSurfacePointerDown() {
		// Forwards press state to InputHandler so levels can read whether the action surface is
		// held.
		InputHandler.SetTouchDownState(true);
	}

	public void OnActionSurfacePointerUp() {
		InputHandler.SetTouchDownState(false);
	}

	private Level InstantiateLevel(Level levelPrefab) {
		Level levelClone = Instantiate(levelPrefab) as Level;
		// Freezes time so the new level does not run before StartNextLevel restores timeScale. The
		// to-do animator is switched to unscaled time so it keeps animating while time is frozen.
		toDoAnimationProperties.animator.updateMode = AnimatorUpdateMode.UnscaledTime;
		Time.timeScale = 0;
		return levelClone;
	}

	// -----------

	public Level GetNextLevelPrefabAndPrepare() {
		Level nextLevel = null;

		// Speed and difficulty are set for the coming level number before any queue is checked,
		// because the queues are compared against mDifficulty. With bossLevelEvery 15, the level
		// numbers 15, 30, 45 and so on are taken from the boss queue, and 16, 31 and so on change
		// the skin first.
		int nextLevelNum = mLevelNum + 1;

		SetLevelSpeedAndDifficultyByLevel(nextLevelNum, out timeScale, out mDifficulty);

		if ((mLevelNum >= 13) && (nextLevelNum % bossLevelEvery == 0)) {
			// The boss list is replaced by a fresh one from GameLevels and is not shuffled here.
			if (mBossLevelQueue.Count == 0 || mBossLevelQueue[0].difficulty != mDifficulty) {
				// Out of Levelqueue, need a new Level
				mBossLevelQueue = GetComponent<GameLevels>().GetBossLevels(mDifficulty);
			}
			nextLevel = mBossLevelQueue[0];
			mBossLevelQueue.RemoveAt(0);
		}
		if ((mLevelNum >= 14) && (nextLevelNum % bossLevelEvery == 1)) {	// Change Skin after Bossleveltest
			ChangeSkin (fade: true);
		}
		// Taken when no boss level was chosen. GetLevels fills the existing list, which is then
		// shuffled so the level order differs between refills.
		if (nextLevel == null) {
			if (mLevelQueue.Count == 0 || mLevelQueue[0].difficulty != mDifficulty) {
				// Out of Levelqueue, need a new Level
				GetComponent<GameLevels>().GetLevels(mLevelQueue, mDifficulty);
				GameLevels.ShuffleList(mLevelQueue);		// Shuffle in random order
			}
			nextLevel = mLevelQueue[0];
			mLevelQueue.RemoveAt(0);
		}
		return nextLevel;
	}

	/// <summary>
	/// Chooses forceSkin if given, otherwise the skin at mSkinIndex. With no skins and no forced
	/// skin it returns without changing anything. Each background has an "old" layer that shows the
	/// current look and a "new" layer drawn on top. A fade brings the new layer from alpha 0 to 1
	/// over fadeSpeed seconds. When the fade completes, the old layer takes the new graphic and the
	/// new layer becomes transparent again.
	/// </summary>
	public void ChangeSkin(bool fade = true, GameSkin forceSkin = null) {
		GameSkin gameSkin;

		if (forceSkin != null) {
			gameSkin = forceSkin;
		}
		else if (mSkinIndex < gameSkinManager.NumberOfSkins) {
			gameSkin = gameSkinManager.GetSkin(mSkinIndex);
		}
		else
			return;


		// All four background references are required. If any is missing, only an error is logged
		// and the pause button is still reskinned below.
		if (svgBackgroundNew != null && texBackgroundNew != null && svgBackgroundOld != null && texBackgroundOld != null) {
			if (gameSkin.imageType == GameSkin.ImageType.Svg) {
				texBackgroundNew.gameObject.SetActive (false);
				svgBackgroundNew.gameObject.SetActive (true);

				float scale = gameSkin.scale;
				svgBackgroundNew.transform.localScale = new Vector3(scale, scale, scale);

				if (fade) {
					svgBackgroundNew.color = new Color(svgBackgroundNew.color.r, svgBackgroundNew.color.g, svgBackgroundNew.color.b, 0);

					// The new layer still holds the current skin from the last change, so handing
					// it to the old layer keeps the current look visible underneath the fade.
					svgBackgroundOld.vectorGraphics = svgBackgroundNew.vectorGraphics;
					svgBackgroundNew.vectorGraphics = gameSkin.vectorGraphics;

					svgBackgroundNew.DOFade(1.0f, fadeSpeed).OnComplete(delegate {
						texBackgroundOld.gameObject.SetActive(false);
						svgBackgroundOld.gameObject.SetActive(true);

						svgBackgroundOld.vectorGraphics = svgBackgroundNew.vectorGraphics;
						svgBackgroundNew.color = new Color(svgBackgroundNew.color.r, svgBackgroundNew.color.g, svgBackgroundNew.color.b, 0);
					}
					);
				} else {
					// Without a fade, both layers get the same graphic and the new layer is made
					// fully opaque, so the switch happens at once.
					texBackgroundOld.gameObject.SetActive (false);
					svgBackgroundOld.gameObject.SetActive (true);

					svgBackgroundNew.color = new Color (svgBackgroundNew.color.r, svgBackgroundNew.color.g, svgBackgroundNew.color.b, 1);

					svgBackgroundOld.transform.localScale = svgBackgroundNew.transform.localScale;
					svgBackgroundNew.vectorGraphics = gameSkin.vectorGraphics;
					svgBackgroundOld.vectorGraphics = gameSkin.vectorGraphics;
				}
			} else {
				texBackgroundNew.gameObject.SetActive(true);
				svgBackgroundNew.gameObject.SetActive (false);

				float scale = gameSkin.scale;
				// For textures, the skin scale tiles the UVs instead of scaling the transform,
				// which is kept at 1.
				texBackgroundNew.uvScale = new Vector2(scale, scale);
				texBackgroundNew.transform.localScale = new Vector3(1, 1, 1);

				if (fade) {
					texBackgroundNew.color = new Color(texBackgroundNew.color.r, texBackgroundNew.color.g, texBackgroundNew.color.b, 0);

					texBackgroundOld.texture = texBackgroundNew.texture;
					texBackgroundNew.texture = gameSkin.texture;

					texBackgroundNew.DOFade(1.0f, fadeSpeed).OnComplete(delegate {
						svgBackgroundOld.gameObject.SetActive(false);
						texBackgroundOld.gameObject.SetActive(true);

						texBackgroundOld.texture = texBackgroundNew.texture;
						texBackgroundNew.color = new Color(texBackgroundNew.color.r, texBackgroundNew.color.g, texBackgroundNew.color.b, 0);
						texBackgroundOld.transform.localScale = new Vector3(1, 1, 1);
					}
					);
				} else {
					svgBackgroundOld.gameObject.SetActive(false);
					texBackgroundOld.gameObject.SetActive(true);

					texBackgroundNew.color = new Color(texBackgroundNew.color.r, texBackgroundNew.color.g, texBackgroundNew.color.b, 1);
					texBackgroundOld.uvScale = texBackgroundNew.uvScale;
					texBackgroundNew.texture = gameSkin.texture;
					texBackgroundOld.texture = gameSkin.texture;

					texBackgroundOld.transform.localScale = new Vector3(1, 1, 1);
				}
			}
		}
		else {
			Debug.LogError ("Please check your GameSkin assoziations!");
		}


		// Each pause button gets an SVGImage added if it has none, so the skin graphics always
		// have a target.
		SVGImage svgPauseButtonOld = null;
		SVGImage svgPauseButtonNew = null;
		if (pauseButtonOld != null) {
			svgPauseButtonOld = pauseButtonOld.GetComponent<SVGImage> ();
			if (svgPauseButtonOld == null) {
				svgPauseButtonOld = pauseButtonOld.AddComponent<SVGImage> ();
			}
		} else {
			Debug.LogError ("Please check your GameSkin assoziations!");
		}

		if (pauseButtonNew != null) {
			svgPauseButtonNew = pauseButtonNew.GetComponent<SVGImage> ();
			if (svgPauseButtonNew == null) {
				svgPauseButtonNew = pauseButtonNew.AddComponent<SVGImage> ();
			}
		} else {
			Debug.LogError ("Please check your GameSkin assoziations!");
		}

		if (svgPauseButtonNew != null && svgPauseButtonOld != null) {
			// As with the backgrounds, the old button keeps showing the current graphic while the
			// new one fades in on top.
			svgPauseButtonOld.vectorGraphics = svgPauseButtonNew.vectorGraphics;

			if (fade) {
				svgPauseButtonNew.vectorGraphics = gameSkin.pauseButton;
				svgPauseButtonNew.color = new Color(svgPauseButtonNew.color.r, svgPauseButtonNew.color.g, svgPauseButtonNew.color.b, 0);

				svgPauseButtonNew.DOFade(1.0f, fadeSpeed).OnComplete(delegate {
					svgPauseButtonOld.vectorGraphics = svgPauseButtonNew.vectorGraphics;
					svgPauseButtonNew.color = new Color(svgPauseButtonNew.color.r, svgPauseButtonNew.color.g, svgPauseButtonNew.color.b, 0);
				})
				;
			} else {
				svgPauseButtonOld.vectorGraphics = svgPauseButtonNew.vectorGraphics;
				svgPauseButtonNew.vectorGraphics = gameSkin.pauseButton;
			}
		} else {
			Debug.LogError("Please assign pauseButton new and old!");
		}

		// The index advances even when forceSkin was used. With 3 skins, the sequence of indices
		// is 0, 1, 2, 0 and so on.
		mSkinIndex++;

		if (mSkinIndex >= gameSkinManager.NumberOfSkins) {
			mSkinIndex = 0;
		}
	}

	/// <summary>
	/// Cycles difficulty through 1..maxDifficulty. With maxDifficulty 3, a difficulty of 2 gives 3
	/// and a difficulty of 3 gives 1.
	/// </summary>
	private int GetNextDifficulty() {
		int nextDifficulty = mDifficulty;

		if (maxDifficulty > nextDifficulty) {
			++nextDifficulty;
		} else {
			nextDifficulty = 1;
		}

		return nextDifficulty;
	}

	private IEnumerator MusicFadeOut(AudioSource audioSource, float fadingDuration, float fadingDalay = 0) {
		// This fade keeps its own position, not the mMusicFadingPos field. It still stops when the
		// shared mMusicFading flag is cleared, and it only runs while that flag is set.
		float fadingPos = 0.0f;
		float startVolume = audioSource.volume;

		while (mMusicFading) {
			yield return null;

			// Unscaled time is used because pausing sets Time.timeScale to 0, which would
			// otherwise stall the fade.
			fadingPos += Time.unscaledDeltaTime;

			float volume = 1.0f;

			// The volume stays full during the delay and then falls linearly. With delay 0 and
			// duration 0.5, after 0.25 s the volume is 0.5 times the starting volume.
			if (fadingPos > fadingDalay) {
				if (fadingPos < (fadingDalay + fadingDuration)) {
					volume = 1.0f - ((fadingPos - fadingDalay) / fadingDuration);
				} else {
					volume = 0.0f;
				}
			}

			volume *= startVolume;

			if (volume <= 0.0f) {
				mMusicFading = false;
				volume = 0.0f;
				audioSource.Stop ();
			}

			audioSource.volume = volume;
		}

		// The faded source gets its volume back, so its next Play is heard again.
		audioSource.volume = startVolume;
	}

	public void ShowResumeGameScreen(bool show) {
		// Plays the close animations first and hides the pause screen only when they finish.
		StartCoroutine (CommonFunction.PlayAnimations (pauseScreenAnimations, delegate {
			pauseScreen.SetActive(false);
		}));
	}

	public void ShowMainMenu() {
		SceneManager.LoadScene(Game.kMainMenuSceneName);
	}

	public void ClickPauseButton() {
		PauseGame(true);
	}

	public void AddDebugHeart() {
	}

	public void ClickResumeButton() {
		PauseGame(false);
	}

	public void ButtonUp() {
		SoundManager.Instance.PlayUISound(buttonReleaseSound);
	}

	public void ButtonDown() {
		SoundManager.Instance.PlayUISound(buttonPressSound);
	}

	public void RestartGame() {
		// AudioListener.pause is global and is set by PauseGame, so it is cleared before the
		// loading scene starts.
		AudioListener.pause = false;

		SceneManager.LoadScene(Game.kLoadingSceneName);
	}

	public void ShowLeaderboard() {
		// The cloud leaderboard is only reached through the GameSession object. Without it, the
		// method only logs an error.
		if (GameSession.Instance == null) {
			Debug.LogError ("Stats only avaliable in Game not in the Editor!");
			return;
		}

		if (Leaderboards.HighScore != null) {
			GameSession.Instance.LogInIfPossible();

			Cloud.Leaderboards.ShowOverlay(Leaderboards.HighScore.ID);
		}
	}

	/// <summary>
	/// Has no effect while mDisablePauseFunction is set. Pausing lets the display sleep, freezes
	/// time, fades out both the music and the critical-time loop, and pauses all audio. The score
	/// is pushed into the foreground context so the pause screen shows it.
	/// </summary>
	public void PauseGame(bool pause) {
		if (!mDisablePauseFunction) {
			if (pause) {
				DisplayManager.DisplayTimeout = DisplayManager.AllowSleep.Default;

				if (pauseScreenPlayButton != null) {
					// Resets the play button to the first frame of its SVG frame animation, so it
					// does not reopen mid-animation.
					pauseScreenPlayButton.GetComponent<SVGImage>().vectorGraphics = pauseScreenPlayButton.GetComponent<SVGFrameAnimator>().frames[0];
				} else {
					Debug.LogError ("Please apply the pauseScreenPlayButton to the game!");
				}
				
				pauseScreen.SetActive(true);
				countdownObject.SetActive (false);

				Slash.Unity.DataBind.Core.Presentation.ContextHolder contextHolder = foregroundCanvas.GetComponent<Slash.Unity.DataBind.Core.Presentation.ContextHolder>();
				msGameContext.Score = mLevelNum;
				contextHolder.Context = msGameContext;

				mPause = true;
				FadeOutMusic(musicPauseFadeOutDuration);
				StartCoroutine(MusicFadeOut(criticalTimeAudioSource, musicPauseFadeOutDuration, 0));
				AudioListener.pause = true;

				// The to-do animator runs on scaled time while paused, so it freezes along with
				// everything else. Resuming switches it back to unscaled time.
				toDoAnimationProperties.animator.updateMode = AnimatorUpdateMode.Normal;
				Time.timeScale = 0;

				MenuManager (Menus.PAUSE, true);
			} else {
				DisplayManager.DisplayTimeout = DisplayManager.AllowSleep.NeverSleep;

				// if countdown is already active
				if (mActiveLevel != null && mActiveLevel.Playing == true) {
					countdownObject.SetActive (true);
					pauseScreen.SetActive(false);
					return;
				}

				mPause = false;
				// The level speed is restored only from a frozen state, so calling resume while
				// the game is not paused leaves Time.timeScale as it is.
				if (Time.timeScale == 0) {
					Time.timeScale = timeScale;
				}

				toDoAnimationProperties.animator.updateMode = AnimatorUpdateMode.UnscaledTime;

				gameMusicSource.volume = 1.0f;
				// The music is restarted only if a fade has stopped it and the level is still
				// playing.
				if (!gameMusicSource.isPlaying && mActiveLevel != null) {
					if (mActiveLevel.Playing == true) {
						gameMusicSource.Play ();
					}
				}
				AudioListener.pause = false;
				MenuManager (Menus.PAUSE, false);
			}
		}
	}

	public void ResumeGameAfterCountdown() {
		mPause = false;
	
		if (Time.timeScale == 0) {
			Time.timeScale = timeScale;
		}

		toDoAnimationProperties.animator.updateMode = AnimatorUpdateMode.UnscaledTime;
		gameMusicSource.volume = 1.0f;
		if (!gameMusicSource.isPlaying && mActiveLevel != null) {
			if (mActiveLevel.Playing == true) {
				gameMusicSource.Play();
			}
		}

		AudioListener.pause = false;
		MenuManager(Menus.PAUSE, false);
	}

	/// <summary>
	/// The game-over case plays its sound whether the screen is being shown or hidden. The pause
	/// sound plays only when the screen is shown. Other menu values do nothing.
	/// </summary>
	public void MenuManager(Menus menu, bool show) {
		switch (menu) {
		default:
			break;

		case Menus.GAMEOVER:
			if (isNewBest == true) {
				SoundManager.Instance.PlayUISound(newHighscoreSound, newHighscoreSoundVolume);
			} else if (gameOverSound != null) {
				SoundManager.Instance.PlayUISound(gameOverSound, gameOverSoundVolume);
			}

			gameOverScreen.SetActive(show);
			break;

		case Menus.PAUSE:
			if (pauseScreenSound != null && show) {
				SoundManager.Instance.PlayUISound(pauseScreenSound, pauseScreenSoundVolume);
			}

			this.pauseScreen.SetActive(show);
			break;
		}
	}

	/// <summary>
	/// Updates the score binding, the "best" caption and the hearts.
	/// </summary>
	public void SetCaptionAndLifes(int score, int numLifes, bool forceChange = false) {
		Slash.Unity.DataBind.Core.Presentation.ContextHolder contextHolder = foregroundCanvas.GetComponent<Slash.Unity.DataBind.Core.Presentation.ContextHolder>();
		msGameContext.Score = score;
		contextHolder.Context = msGameContext;

		// A new best is recognised only when a previous best exists (non-zero) and is beaten. Once
		// set, the flag stays on for this Game, and HighScore follows every later score. For
		// example, with a best of 20, a score of 21 shows "NEW BEST" 21 and stores 21.
		if (isNewBest == false && msGameContext.HighScore < score && msGameContext.HighScore != 0) {
			isNewBest = true;
		}

		if (isNewBest == true) {
			levelCaption.SetLevelWithBest (score, highscoreNewBestText, highscoreNewBestColor);		
			msGameContext.HighScore = score;
		} else {
            if (msGameContext.HighScore != 0) {
                levelCaption.SetLevelWithBest(score, highscoreNormalText + " " + msGameContext.HighScore);
            }
            else {
                levelCaption.SetLevelStandalone(score);
            }
		}

		contextHolder.Context = msGameContext;

		// The first call builds the hearts directly. With 5 child hearts and 3 lives, children 0
		// to 2 are activated.
		if (lastNumLifes == -1) {	// First init!		
			lastNumLifes = numLifes;

			int childCount = healthPanel.hearts.transform.childCount;
			for (int i = 0; i < childCount; i++) {
				healthPanel.hearts.transform.GetChild(i).gameObject.SetActive(i < numLifes);
			}
		} else {
			// An ordinary change only records the new count, and the hearts themselves are left as
			// they are. A forced change redraws the hearts but leaves lastNumLifes unchanged.
			if (forceChange == true || numLifes != lastNumLifes) {
				if (forceChange == false) {
					lastNumLifes = numLifes;
				} else {
					int childCount = healthPanel.hearts.transform.childCount;
					for (int i = 0; i < childCount; i++) {
						healthPanel.hearts.transform.GetChild(i).gameObject.SetActive(i < numLifes);
					}
				}
			}
		}

		// Every caption update also checks the level achievements against this score.
		UpdateLevelScore(score);
	}

	public void FadeOutMusic(float duration, float delay = 0)
	{
		// Does nothing while a fade is already running or when no music plays. A negative delay
		// counts as no delay.
		if (mMusicFading || !gameMusicSource.isPlaying)
			return;		// Already fading or no music

		if (delay < 0)
			delay = 0;

		// With no duration and no delay, the music stops at once instead of going through a
		// coroutine.
		if (duration <= 0 && delay <= 0) {
			StopMusic ();
			return;
		}

		mMusicFading = true;
		mMusicFadingPos = 0.0f;
		mMusicFadingDelay = delay;
		mMusicFadingDuration = duration;

		StartCoroutine (FadeOutMusicRoutine ());
	}

	/// <summary>
	/// Uses the shared fade fields, so FadeOutMusic must set them before this starts. Volume
	/// follows the same curve as MusicFadeOut and is applied to the game music only.
	/// </summary>
	private IEnumerator FadeOutMusicRoutine()
	{
		float startVolume = gameMusicSource.volume;

		while (mMusicFading)
		{
			yield return null;
			mMusicFadingPos += Time.unscaledDeltaTime;

			float volume = 1.0f;

			if (mMusicFadingPos > mMusicFadingDelay)
			{
				if (mMusicFadingPos < (mMusicFadingDelay + mMusicFadingDuration))
				{
					volume = 1.0f - ((mMusicFadingPos - mMusicFadingDelay) / mMusicFadingDuration);
				}
				else
				{
					volume = 0.0f;
				}
			}

			volume *= startVolume;

			if (volume <= 0.0f)
			{
				mMusicFading = false;
				volume = 0.0f;
				gameMusicSource.Stop();
			}

			gameMusicSource.volume = volume;
		}

		// Restores the configured volume once the fade ends, so the next Play call is heard at the
		// normal level.
		gameMusicSource.volume = gameMusicVolume;
		gameMusicSource.Stop();
	}

	/// <summary>
	/// Stops the level's own timer and silences the critical-time loop, which RefreshProgressBar
	/// can start again later.
	/// </summary>
	public void PauseGameTimer()
	{
		if (mActiveLevel != null)
			mActiveLevel.StopGameTimer();

		if (criticalTimeAudioSource != null) {
			criticalTimeAudioSource.Stop();
		}
	}

	public void ResumeGameTimer()
	{
		if (mActiveLevel != null)
			mActiveLevel.ResumeGameTimer();
	}

	public void StopMusic()
	{
		gameMusicSource.Stop();
	}

	public void MusicLoopEnable(bool loop)
	{
		gameMusicSource.loop = loop;
	}

	public void PlayMusic(AudioClip clip, bool loop)
	{
		// A null clip leaves the current clip and playback untouched.
		if (clip == null)
			return;

		gameMusicSource.clip = clip;
		gameMusicSource.loop = loop;
		gameMusicSource.Play();
	}
								
	IEnumerator Start() {
		// The saved mute state is applied as a global listener volume, not as a pause.
		AudioListener.volume = Muted ? 0.0f : 1.0f;
		DisplayManager.DisplayTimeout = DisplayManager.AllowSleep.NeverSleep;

        DG.Tweening.DOTween.Init ();

        // Log that the game session has started
        Analytics.CustomEvent("startGame");

		if (GameSession.Instance != null) {
			GameSession.Instance.RequestRewardedVideoAd();
		}

		if (Leaderboards.HighScore == null) {	// No Connection to Leaderboards/GPGS
			CommonFunction.PlayAnimations(leaderboardDisableAnimations);
		}

		// Saved so that UnloadLevelAndReset can put the camera back after a level has recoloured
		// it.
		mGameCameraColor = GameCamera.backgroundColor;

		scoreBox.SetActive (true);

		if (msGameContext == null) {
			msGameContext = new Slash.Unity.DataBind.GameContext ();
		}

		// Tweens follow Time.timeScale, so freezing time also freezes the DOTween animations.
		DG.Tweening.DOTween.defaultTimeScaleIndependent = false;

		// Applies the first skin at once, which also advances mSkinIndex for the first fading
		// change.
		ChangeSkin (fade: false);

		if (criticalTimeAudioSource != null) {
			criticalTimeAudioSource.volume = criticalTimeSoundVolume;
			criticalTimeAudioSource.clip = criticalTimeSound;
			criticalTimeAudioSource.loop = true;
		}

		winFailMenu = menuCanvas.GetComponent<WinFailMenu> ();
		mAllAnimators = menuCanvas.GetComponentsInChildren<Animator> ();

		mNumLifes = lifes;

		// A Level already present in the scene is reused as the active level. It is hidden until
		// StartNextLevel shows it again, and difficulty comes from startDifficulty.
		if (Level.Active != null) {			// Level editor testing case
			toDoAnimationProperties.animator.updateMode = AnimatorUpdateMode.UnscaledTime;

			Level.Active.gameObject.SetActive(false);	// Hide the level test is embedded in
			mLevelNum = 0;
			
			SetCaptionAndLifes(mLevelNum + 1, mNumLifes);
			
			levelTesting = true;
			mActiveLevel = Level.Active;
			mDifficulty = startDifficulty;
		} else {
			Time.timeScale = timeScale;

			earnedLife.SetActive(false);
			rewardedVideo.SetActive(false);

			menuCanvas.gameObject.SetActive(false);

			SetCaptionAndLifes(mLevelNum + 1, mNumLifes);
			toDoOverlay.enabled = false;
			toDoAnimationProperties.animator.gameObject.SetActive(false);

			// Moves the game panel one canvas width to the right, so FlyOutCoroutine can slide it
			// into view.
			float gameCanvasSize = gameCanvas.GetComponent<RectTransform>().rect.size.x;
			RectTransform gameCanvasPanelRect = gameCanvasPanel.GetComponent<RectTransform>();
			gameCanvasPanelRect.anchoredPosition = new Vector2(gameCanvasSize, gameCanvasPanelRect.anchoredPosition.y);

			// Slow devices can have frame independent long loading times until the game starts!
			// So we wait to be shurely past the loading until we pop up the "Ready?" window.
			yield return new WaitForSeconds(goDelay);			
			gameMusicSource.Stop();

			goScreen.SetActive(true);

			// The go sound gets its own source under this object and is played after goSoundDelay,
			// while the go screen stays up for gameStartDelay.
			AudioSource sound = SoundManager.CreateAudioSource("GoSound", transform);
			sound.clip = goSound;
			PlaySoundDelayed(sound, goSoundDelay);

			yield return new WaitForSeconds(gameStartDelay);

			goScreen.SetActive(false);
		}

		yield return WaitBeforeStartCoroutine ();
	}

	/// <summary>
	/// Computes the speed and difficulty for a level number from the period fields. The base factor
	/// grows by timeScaleStep every getGenerallyFasterEvery levels and is capped by maxTimeScale
	/// before the in-cycle steps are added, so the result can exceed maxTimeScale.
	/// </summary>
	private void SetLevelSpeedAndDifficultyByLevel(int levelNum, out float timeScale, out int difficulty) {
		float timeFactor = 1.0f;

		timeFactor += ((levelNum - 1) / getGenerallyFasterEvery) * timeScaleStep;

		if (timeFactor > maxTimeScale) {
			timeFactor = maxTimeScale;
		}

		int fasterSteps;

		// From the first boss slot on, the steps count from the start of each boss cycle. With the
		// field defaults, level 12 gives (11/5)=2 steps and a factor of 1.4, level 15 gives
		// ((0-1)/5)=0 through truncation toward zero, and level 27 gives ((12-1)/5)=2.
		if ((levelNum / bossLevelEvery) >= 1) {
			fasterSteps = ((levelNum % bossLevelEvery) - 1) / getFasterEvery;
		} else {
			fasterSteps = ((levelNum - 1) / getFasterEvery);
		}

		timeFactor += (fasterSteps % getFasterEvery) * timeScaleStep;
		

		timeScale = timeFactor;
		// Difficulty rises every bossLevelEvery levels and wraps. With 15 and 3, levels 1–15 have
		// difficulty 1, 16–30 have 2, 31–45 have 3 and 46 is back at 1.
		difficulty = (((levelNum - 1) / bossLevelEvery) % maxDifficulty) + 1;
	}

	/// <summary>
	/// WaitForSeconds counts scaled time, so the sound is held back for as long as Time.timeScale
	/// is 0.
	/// </summary>
	public void PlaySoundDelayed(AudioSource source, float delay) {
		StartCoroutine(PlaySoundDelayedCoroutine(source, delay));
	}
	
	private IEnumerator PlaySoundDelayedCoroutine(AudioSource source, float delay) {
		yield return new WaitForSeconds(delay);
		source.Play();
	}

	public void LoadNextLevel() {
		// The counter is raised before the caption update, so the caption and the achievements see
		// the number of the level now loading.
		++mLevelNum;
		SetCaptionAndLifes(mLevelNum, mNumLifes);
		// A tested level stays in place as the active level. In normal play a clone of the
		// prepared prefab replaces it, and time is frozen until StartNextLevel.
		if (!levelTesting) {
			mActiveLevel = InstantiateLevel(mComingLevel);
		}
	}

	private void UnloadLevelAndReset() {
		// Only clones are destroyed. The tested level belongs to the scene.
		if (!levelTesting && mActiveLevel != null) {			// Delete the current level that might be running
			Destroy(mActiveLevel.gameObject);
			mActiveLevel = null;
		}

		this.GameCamera.backgroundColor = mGameCameraColor;
		this.GameCamera.orthographicSize = 10.0f;
		// Resets the camera to the origin at orthographic size 10, keeping Camera.main's depth.
		this.GameCamera.transform.position = new Vector3(0, 0, Camera.main.transform.position.z);

		ResetProgressBar ();

		toDoOverlay.enabled = false;
		toDoAnimationProperties.animator.gameObject.SetActive (false);
	}

	/// <summary>
	/// Each round starts here, from Start or after an announcement screen.
	/// </summary>
	private IEnumerator WaitBeforeStartCoroutine() {
		countdownPanel.SetActive(true);

		bool showToDoFirst = true;
		if (! levelTesting) {
			// Picking the prefab also updates timeScale and mDifficulty, which the next line
			// applies at once so the fly-out runs at the new speed.
			mComingLevel = GetNextLevelPrefabAndPrepare();
		} else {
			mComingLevel = mActiveLevel;	// still there from debugging
		}

		Time.timeScale = timeScale;

		showToDoFirst = ShowLevelIntroOrOverlayFirst(mComingLevel.levelName);

		yield return FlyOutCoroutine();

		menuCanvas.gameObject.SetActive(false);

		yield return CommonFunction.WaitForRealSeconds(showToDoDelay);

		// When a level intro is shown instead, the to-do appears later through ShowToDoAfterIntro.
		if (showToDoFirst == true) {
			ShowToDo(mComingLevel);
		}
		toDoOverlay.enabled = false;
	}

	/// <summary>
	/// Returns true and shows the overlay when no intro matches the coming level. Otherwise it
	/// spawns the intro and returns false.
	/// </summary>
	private bool ShowLevelIntroOrOverlayFirst(string levelName) {
		LevelIntro nextLevelIntro = GetLevelIntro(mComingLevel.levelName);

		if (nextLevelIntro == null) {
			toDoOverlay.enabled = true;

			return true;
		}
		else
			LoadAndShowLevelIntro(nextLevelIntro);

		return false;
	}

	/// <summary>
	/// Returns the first intro whose levelName matches exactly, or null when none does.
	/// </summary>
	private LevelIntro GetLevelIntro(string name) {
		for (int i = 0; i < levelIntro.Count; i++) {
			if (name == levelIntro[i].levelName)
				return levelIntro[i];
		}
		return null;
	}
	
	private void LoadAndShowLevelIntro(LevelIntro levelIntro) {
		// The clone is not stored here. ShowToDoAfterIntro later finds it through
		// LevelIntro.Active and destroys it.
		LevelIntro levelIntroClone = Instantiate(levelIntro) as LevelIntro;
	}

	public void ChangeToDoText(string text) {
		Slash.Unity.DataBind.Core.Presentation.ContextHolder contextHolder = gameCanvas.GetComponent<Slash.Unity.DataBind.Core.Presentation.ContextHolder>();

		msGameContext.ToDoText = text;
		contextHolder.Context = msGameContext;
	}

	public void ShowToDoAfterIntro() {
		// A zero-length fade sets the overlay fully transparent before it is enabled, so it can
		// then fade in over introToToDoFadeInTime.
		toDoOverlay.DOFade (0.0f, 0.0f);
		toDoOverlay.enabled = true;

		toDoOverlay.DOFade (1.0f, introToToDoFadeInTime).OnComplete (delegate {
			Destroy(LevelIntro.Active.gameObject);
			ShowToDo(mComingLevel);
		}
		);
	}

	/// <summary>
	/// Plays one random start sound, fills the to-do and challenge texts, and shows the to-do
	/// animation in place of the overlay.
	/// </summary>
	private void ShowToDo(Level level) {
		if (SoundManager.Instance != null && toDoStartSounds.Count > 0) {
			AudioClip randomAudioClip = toDoStartSounds[Random.Range(0, toDoStartSounds.Count)];
			SoundManager.Instance.PlaySound(randomAudioClip, toDoStartSoundsVolume);
		} else {
			Debug.LogError("SoundManager not loaded or no Sounds avaliable!");
		}

		Slash.Unity.DataBind.Core.Presentation.ContextHolder contextHolder = gameCanvas.GetComponent<Slash.Unity.DataBind.Core.Presentation.ContextHolder>();

		// Only an exact empty string selects the placeholder texts. The challenge text is taken
		// from the level only when the to-do text is set.
		if (level.levelToDoText == string.Empty) {
			msGameContext.ToDoText = "toDo not avaliable!";
			msGameContext.ChallangeText = "challange not avaliable!";
		} else {
			msGameContext.ToDoText = level.levelToDoText;
			msGameContext.ChallangeText = level.levelChallangeText;
		}

		contextHolder.Context = msGameContext;
	
		toDoOverlay.enabled = false;
		toDoAnimationProperties.animator.gameObject.SetActive(true);
	}

	public void StartNextLevel() {
		// Undoes the freeze from InstantiateLevel. With no lives left, nothing else happens.
		Time.timeScale = timeScale;

		if (mNumLifes > 0) {
			mLevelOver = false;
			mActiveLevel.gameObject.SetActive(true);

			AudioClip music = defaultGameMusicClip;;
			if (mActiveLevel.gameMusic != null && mActiveLevel.gameMusic.Count > 0)
			{
				int musicIndex = Random.Range(0, mActiveLevel.gameMusic.Count);

				// Make sure we don't play the same level music twice in a row
				if (musicIndex == mLastMusicIndex)
				{
					if (musicIndex >= 1)
						--musicIndex;
					else
						musicIndex = mActiveLevel.gameMusic.Count - 1;
				}

				mLastMusicIndex = musicIndex;
				
				music = mActiveLevel.gameMusic[musicIndex];
			}

			// A level without its own music list uses defaultGameMusicClip. If that is null too,
			// the music source is left untouched.
			if (music != null)
			{
				gameMusicSource.clip = music;
				gameMusicSource.volume = gameMusicVolume;
				gameMusicSource.loop = true;
				gameMusicSource.Play();
			}

			StartCoroutine (WaitUntilLevelLoaded ());
		}
	}

	private IEnumerator WaitUntilLevelLoaded() {
		// StartLevel is only called once the instantiated level reports its setup as complete; the
		// check runs once a frame. A tested level is set up already when it is started again.
		while (mActiveLevel == null || (mActiveLevel != null && !mActiveLevel.LevelInitComplete && !levelTesting)) {
			yield return null;
		}

		mActiveLevel.StartLevel ();
	}

	public void FinishLevel(bool success) {
		StartCoroutine(FinishLevelCoroutine(success));
	}

	/// <summary>
	/// Ends a level. It silences the critical-time loop and fades the music, using the level's own
	/// fade timing when the level overrides it. On failure it takes one life and logs the loss.
	/// </summary>
	private IEnumerator FinishLevelCoroutine(bool success) {
		criticalTimeAudioSource.Stop ();

		if (mActiveLevel.musicFadeOutOverride)
			FadeOutMusic(mActiveLevel.gameMusicFadeOutDuration, mActiveLevel.gameMusicFadeOutDelay);
		else
			FadeOutMusic(musicFadeoutDuration, musicFadeoutDelay);

		if (!success)
			--mNumLifes;

		if (success == false) {
			Analytics.CustomEvent("lostLife", new Dictionary<string, object> {
				{ "score", mLevelNum }, { "level", mActiveLevel.levelName }, { "levelDifficulty", mActiveLevel.difficulty }, { "levelVariant", mActiveLevel.variant }
			});
		}

		// The menu canvas is enabled before the fly-in, so the random win or fail screen slides in
		// over the level.
		menuCanvas.gameObject.SetActive (true);
		winFailMenu.showRandomMenu (wonLevel: success);

		mLevelOver = true;

		yield return FlyInCoroutine();
		// The analytics above read the level's fields, so unloading must come after them and after
		// the fly-in.
		UnloadLevelAndReset();

		// A failure with lives left goes to the retry flow, a failure with no lives left goes to
		// game over, and a win goes to the win screen.
		if (!success) {
			if (mNumLifes > 0) {
				yield return LevelFailedCoroutine();
			} else
				yield return OnGameOverCoroutine();
		}
		else {
			yield return LevelWonCoroutine();
		}
	}

	/// <summary>
	/// Chooses at most one announcement to show before the next level, from the number of levels
	/// played so far; the first matching branch wins. With the defaults, mLevelNum 14 shows the
	/// boss screen before level 15. mLevelNum 5 shows the faster screen. mLevelNum 15 shows
	/// nothing, because the faster screen is skipped just after a boss.
	/// </summary>
	private IEnumerator ActionScreenAndStartCouroutine() {
		DisplayManager.DisplayTimeout = DisplayManager.AllowSleep.NeverSleep;

		List<AudioClip> animationSounds = null;
		float animationSoundVolume = 0;
		GameObject animationParent = null;
		List<AnimationProperties> animations = null;
		float animationDelay = 0;
		float gameStartDelay = 0;
		bool showActionScreen = false;

		if (mLevelNum != 0) {
			if ((mLevelNum + 1) % bossLevelEvery == 0) {
				animationSounds = bossLevelAnimationSounds;
				animationSoundVolume = bossLevelAnimationSoundVolume;
				animationParent = bossLevelAnimationParent;
				animations = bossLevelAnimation;
				animationDelay = bossLevelAnimationDelay;
				gameStartDelay = bossLevelGameStartDelay;
				showActionScreen = true;
			} else if (mLevelNum % getFasterEvery == 0 && (mLevelNum + 1) % bossLevelEvery != 1 && mLevelNum % getGenerallyFasterEvery != 0) {
				animationSounds = fasterAnimationSounds;
				animationSoundVolume = fasterAnimationSoundVolume;
				animationParent = fasterAnimationParent;
				animations = fasterAnimation;
				animationDelay = fasterAnimationDelay;
				gameStartDelay = fasterGameStartDelay;
				showActionScreen = true;
			} else if (mLevelNum % getGenerallyFasterEvery == 0 && timeScale < maxTimeScale) {
				animationSounds = speedUpAnimationSounds;
				animationSoundVolume = speedUpAnimationSoundVolume;
				animationParent = speedUpAnimationParent;
				animations = speedUpAnimation;
				animationDelay = speedUpAnimationDelay;
				gameStartDelay = speedUpGameStartDelay;
				showActionScreen = true;
			}
		}
	
		// From here on, swipes are ignored until the next win or fail screen allows them again.
		swipeState = SwipeState.DISABLED;

		countdownPanel.gameObject.SetActive(false);

		if (showActionScreen) {
			yield return new WaitForSeconds(animationDelay);

			if (SoundManager.Instance != null && animationSounds.Count > 0) {
				AudioClip randomAudioClip = animationSounds[Random.Range(0, animationSounds.Count)];
				SoundManager.Instance.PlaySound(randomAudioClip, animationSoundVolume);
			} else {
				Debug.LogError("SoundManager not loaded or no Sounds avaliable!");
			}

			winFailMenu.Hide();

			// After the animation and gameStartDelay, the caption moves to the upcoming level
			// number and the next round starts as its own coroutine, so this routine can end.
			yield return CommonFunction.PlayAnimationsAndTriggerAction(animationParent, animations, delegate() {
				SetCaptionAndLifes(mLevelNum + 1, mNumLifes);
				StartCoroutine(WaitBeforeStartCoroutine());
			}, true, gameStartDelay);
		} else {
			SetCaptionAndLifes(mLevelNum + 1, mNumLifes);
			StartCoroutine(WaitBeforeStartCoroutine());
		}
	}

	/// <summary>
	/// Animates the last heart away while keeping the darken layer, then locks the pause function.
	/// </summary>
	public IEnumerator OnGameOverCoroutine() {
		swipeState = SwipeState.DISABLED;

		yield return new WaitForSeconds (heartPloppDelay);

		yield return healthPanel.HeartCountChangedCoroutine(mNumLifes, dontDisableDarkenLayer: true);

		DisablePauseFunction(true);

        // A rewarded video is offered only when the session exists, an ad is ready, the pacing
        // time has passed and a best score already exists. Otherwise the game ends at once. The UI
        // then waits for AcceptRewardedVideo or CloseRewardedVideoWindow.
        if (GameSession.Instance != null && GameSession.Instance.IsRewardedVideoAvailable() && Time.realtimeSinceStartup >= msOfferNextRewardAfter && GameContext.HighScore != 0) {	// offer extra life or not?
			DisplayManager.DisplayTimeout = DisplayManager.AllowSleep.Default;

			Analytics.CustomEvent("offeredReward");

			rewardedVideo.SetActive(true);
			// The next offer waits at least rewardPacing seconds of real time, even across
			// restarts.
			msOfferNextRewardAfter = Time.realtimeSinceStartup + (float)RewardConstants.rewardPacing;
		}
		else {
			yield return FinalGameOverCoroutine();
		}
	}

	private IEnumerator LevelFailedCoroutine() {
		// Swiping is allowed during the heart delay. SwipeEvent stops this routine with
		// StopAllCoroutines, so the hearts and announcement below run only if the player didn't
		// swipe.
		swipeState = SwipeState.SWIPEPOSSIBLE;
		yield return new WaitForSeconds(heartPloppDelay);

		if (swipeState == SwipeState.SWIPEPOSSIBLE) {
			yield return healthPanel.HeartCountChangedCoroutine(mNumLifes, dontDisableDarkenLayer: false);

			yield return ActionScreenAndStartCouroutine();
		}
	}

	/// <summary>
	/// The win screen stays for winScreenDuration seconds unless a swipe cuts it short.
	/// </summary>
	private IEnumerator LevelWonCoroutine() {
		swipeState = SwipeState.SWIPEPOSSIBLE;
		
		yield return new WaitForSeconds(winScreenDuration);

		yield return ActionScreenAndStartCouroutine ();
	}

	/// <summary>
	/// Ends the run. It clears the reward UI and the darken layer, saves the score and shows the
	/// game-over screen.
	/// </summary>
	private IEnumerator FinalGameOverCoroutine() {
		DisplayManager.DisplayTimeout = DisplayManager.AllowSleep.Default;

		PauseGame(false);

		swipeState = SwipeState.DISABLED;

		mNumLifes = 0;
		SetCaptionAndLifes(mLevelNum, mNumLifes);

		rewardedVideo.SetActive(false);


		yield return HideDarkenLayerCoroutine(darkenLayerBlendTime);

		if (!levelTesting) {
			Slash.Unity.DataBind.Core.Presentation.ContextHolder contextHolder = foregroundCanvas.GetComponent<Slash.Unity.DataBind.Core.Presentation.ContextHolder>();
			int score = mLevelNum;
			msGameContext.Score = score;
			contextHolder.Context = msGameContext;

			// A beaten best replaces the stored best and shows the new-highscore panel. On a first
			// game (best is 0), the score becomes the best without that panel.
			if (isNewBest) {
				msGameContext.HighScore = score;
				scoreBox.SetActive(false);
				newHighscorePanel.SetActive(true);
			} else if (msGameContext.HighScore == 0) {
				msGameContext.HighScore = score;
			} 

			msGameContext.SaveToCloud();
			contextHolder.Context = msGameContext;

			Analytics.CustomEvent("gameOver", new Dictionary<string, object> {
				{ "score", score }, { "best", msGameContext.HighScore }, { "extraLifesUsed", mExtraLifesUsed }
			});
				
			// Submit Score to Google Play Services Leaderboard
			Leaderboards.HighScore.SubmitScore(score, callback: result => 
			{
				// The recorded submitted score only rises, and is saved to cloud storage only
				// after a submission without error.
				if (!result.HasError && score > CloudVariables.HighScoreSubmitted)
				{
					CloudVariables.HighScoreSubmitted = score;
					Cloud.Storage.Save();
				}
			});

			MenuManager(Menus.GAMEOVER, true);
		} else {
			// In level testing no score is stored, and the application quits instead.
			Application.Quit();
		}
	}

	public IEnumerator ShowDarkenLayerCoroutine(Color colorTint, float blendTime, float maxBlendAlpha) {
		// Starts with the tint at zero alpha and fades up to maxBlendAlpha, so the layer never
		// flashes at full strength.
		darkenLayer.color = new Color(colorTint.r, colorTint.g, colorTint.b, 0);

		darkenLayer.gameObject.SetActive(true);

		Tween fadeTween = darkenLayer.DOFade(maxBlendAlpha, blendTime);

		yield return fadeTween.WaitForCompletion();
	}

	public IEnumerator HideDarkenLayerCoroutine(float blendTime) {
		Tween fadeTween = darkenLayer.DOFade(0, blendTime);

		yield return fadeTween.WaitForCompletion();

		// Deactivates the layer only after it is fully transparent.
		darkenLayer.gameObject.SetActive(false);
	}

	public void DisablePauseFunction(bool disable) {
		mDisablePauseFunction = disable;
		// Hides the parent of the pause button, so anything grouped with the button disappears
		// too.
		pauseButtonNew.transform.parent.gameObject.SetActive(!disable);
	}

	public void CloseRewardedVideoWindow() {
		Analytics.CustomEvent("deniedVideo");
		StartCoroutine(FinalGameOverCoroutine());
	}

	public void AcceptRewardedVideo() {
		DisplayManager.DisplayTimeout = DisplayManager.AllowSleep.NeverSleep;

		if (GameSession.Instance != null) {
		    Analytics.CustomEvent("acceptedReward");
			// A cancelled video ends the game. Success and every other result grant the extra
			// life.
			GameSession.Instance.ShowRewardedVideoAd(rewardResult => {
		        switch (rewardResult) {
				case GameSession.AdRewardResult.Cancelled:
		                    Analytics.CustomEvent("cancelledReward");
					rewardedVideo.SetActive(false);
					StartCoroutine(FinalGameOverCoroutine());
					break;
				case GameSession.AdRewardResult.Success:
		                    Analytics.CustomEvent("finishedReward");
					PauseGame (false);
		                    rewardedVideo.SetActive(false);
					RewardedVideoSuccess();
					break;
				default:
		                    Analytics.CustomEvent("finishedReward");
					PauseGame (false);
		                    rewardedVideo.SetActive(false);
		                    RewardedVideoSuccess();
		                    break;
		        }
		    });
		} else {
		    StartCoroutine(FinalGameOverCoroutine());
		}
    }

	public void RewardedVideoSuccess() {
		DisplayManager.DisplayTimeout = DisplayManager.AllowSleep.Default;

		// The hearts are redrawn with forceChange, because a plain change would only record the
		// new count.
		mNumLifes += 1;
		mExtraLifesUsed += 1;
		
		SetCaptionAndLifes(mLevelNum, mNumLifes, forceChange: true);

        earnedLife.SetActive(true);
	}

	public void RewardedVideoPlay() {
		StartCoroutine(RewardedVideoPlayCoroutine());
	}

	/// <summary>
	/// Continues after an earned life. The level was already unloaded in FinishLevelCoroutine, so
	/// the unload call here only resets the camera, the progress bar and the to-do.
	/// </summary>
	private IEnumerator RewardedVideoPlayCoroutine() {
		winFailMenu.Resume();

		earnedLife.SetActive(false);

		UnloadLevelAndReset();

		yield return HideDarkenLayerCoroutine(darkenLayerBlendTime);

		DisablePauseFunction(false);
		yield return ActionScreenAndStartCouroutine();
	}
	
	private IEnumerator FlyInCoroutine(bool timeScaled = true) {
		// The level is told before the menu slides over it.
		if (mActiveLevel != null) {
			mActiveLevel.InformMenuFlyIn();
		}

		float menuCanvasSize = menuCanvas.GetComponent<RectTransform>().rect.size.x;
		float gameCanvasSize = gameCanvas.GetComponent<RectTransform>().rect.size.x;

		RectTransform menuCanvasMaskRect = menuCanvasMask.GetComponent<RectTransform>();
		// Puts the menu one width to the right, then slides it to 0 while the game panel slides
		// one width to the left.
		menuCanvasMaskRect.anchoredPosition = new Vector2(menuCanvasSize, menuCanvasMaskRect.anchoredPosition.y);

		if (timeScaled) {
			// The tween's own timeScale is set to the level speed, so faster levels also move the
			// panels faster.
			menuCanvasMask.GetComponent<RectTransform>().DOAnchorPosX(0f, flyInOutDuration).timeScale = timeScale;
			gameCanvasPanel.GetComponent<RectTransform>().DOAnchorPosX(-gameCanvasSize, flyInOutDuration).timeScale = timeScale;
		} else {
			menuCanvasMask.GetComponent<RectTransform>().DOAnchorPosX(0f, flyInOutDuration);
			gameCanvasPanel.GetComponent<RectTransform>().DOAnchorPosX(-gameCanvasSize, flyInOutDuration);
		}

		yield return new WaitForSeconds(flyInOutDuration);
	}

	/// <summary>
	/// Mirrors FlyInCoroutine. The game panel comes in from the right while the menu leaves to the
	/// left, with one random fly-out sound after flyOutSoundDelay.
	/// </summary>
	private IEnumerator FlyOutCoroutine(bool timeScaled = true) {
		float menuCanvasSize = menuCanvas.GetComponent<RectTransform>().rect.size.x;
		float gameCanvasSize = gameCanvas.GetComponent<RectTransform>().rect.size.x;

		if (flyOutSounds.Count != 0) {
			StartCoroutine(CommonFunction.ExecuteCoroutine(delegate {
				int rand = Random.Range(0, flyOutSounds.Count);
				SoundManager.Instance.PlayUISound(flyOutSounds[rand], flyOutSoundVolume);
			}, flyOutSoundDelay, true));
		}

		RectTransform gameCanvasPanelRect = gameCanvasPanel.GetComponent<RectTransform>();
		gameCanvasPanelRect.anchoredPosition = new Vector2(gameCanvasSize, gameCanvasPanelRect.anchoredPosition.y);

		if (timeScaled) {
			gameCanvasPanelRect.DOAnchorPosX(0f, flyInOutDuration).timeScale = timeScale;
			menuCanvasMask.GetComponent<RectTransform>().DOAnchorPosX(-menuCanvasSize, flyInOutDuration).timeScale = timeScale;
		}
		else {
			gameCanvasPanelRect.DOAnchorPosX(0f, flyInOutDuration);
			menuCanvasMask.GetComponent<RectTransform>().DOAnchorPosX(-menuCanvasSize, flyInOutDuration);
		}

		yield return new WaitForSeconds(flyInOutDuration);
	}

	public void RefreshProgressBar() {
		// The fraction of the level's default duration already used, clamped to 0..1. With 20 s
		// played out of 30, progress is about 0.67, which passes the default 0.66 threshold and
		// starts the critical-time loop on time-critical levels.
		float progress = Mathf.Clamp01 (mActiveLevel.LevelPlayTime / mActiveLevel.defaultDuration);

		if (!criticalTimeAudioSource.isPlaying && progress >= startPlayingTimeElapsed && mActiveLevel.isTimeCritical == true) {
			criticalTimeAudioSource.Play ();
		}

		timerProgress.color = CommonFunction.LerpBetweenColors (colorsOfProgress, progress);
        timerBackground.color = timerProgress.color * timerBackgroundIntensity;
		Vector3 localScale = timerProgress.transform.localScale;
		// The bar shrinks horizontally as time runs out: at progress 0.25 its x scale is 0.75.
		timerProgress.transform.localScale = new Vector3 (1.0f - progress, localScale.y, localScale.z);
	}

	/// <summary>
	/// Restores the full-width bar in its start colour.
	/// </summary>
	private void ResetProgressBar() {
		timerProgress.color = CommonFunction.LerpBetweenColors (colorsOfProgress, 0);
        timerBackground.color = timerProgress.color * timerBackgroundIntensity;
		Vector3 localScale = timerProgress.transform.localScale;
		timerProgress.transform.localScale = new Vector3 (1.0f, localScale.y, localScale.z);
	}

	public void TimeOver() {
		if (timeOverSound != null) {
			SoundManager.Instance.PlaySound (timeOverSound, timeOverSoundVolume);
		}
	}

	//SWIPE

	private void SwipeEvent() {
		// Skips the remaining win or fail wait and moves straight on to the next level.
		swipeState = SwipeState.SWIPED;

		// Shows the upcoming level number and forces a heart redraw, because the heart animation
		// is cut short.
		SetCaptionAndLifes(mLevelNum + 1, mNumLifes, forceChange: true);

        darkenLayer.gameObject.SetActive(false);

		// Cancels every coroutine on this object, including the pending win, fail or heart
		// routines and any running music fade. It must come before the new coroutines below are
		// started.
		StopAllCoroutines();

        healthPanel.StopHeartAnimation();

        FadeOutMusic (musicPauseFadeOutDuration, 0);
		StartCoroutine (MusicFadeOut(criticalTimeAudioSource, musicPauseFadeOutDuration, 0));

		StartCoroutine(ActionScreenAndStartCouroutine());
	}

	//MOBILE
	
	Vector2 firstPressPos;
	Vector2 secondPressPos;
	Vector2 currentSwipe;
	
	/// <summary>
	/// Reads only the first touch. A swipe counts when the normalised drag points left with |y|
	/// below 0.5, which means within 30° of horizontal. A drag of (-100, 40) normalises to about
	/// (-0.93, 0.37) and counts. A tap normalises to zero and is ignored.
	/// </summary>
	private void SwipeTouch() {
		if (Input.touches.Length > 0) {
			Touch touch = Input.GetTouch(0);
			
			if (touch.phase == TouchPhase.Began) {
				firstPressPos = new Vector2(touch.position.x, touch.position.y);
			}
			if (touch.phase == TouchPhase.Ended) {
				secondPressPos = new Vector2(touch.position.x, touch.position.y);
				currentSwipe = new Vector3(secondPressPos.x - firstPressPos.x, secondPressPos.y - firstPressPos.y);
				
				currentSwipe.Normalize();
				
				if (currentSwipe.x < 0 && currentSwipe.y > -0.5f && currentSwipe.y < 0.5f) {
					if (swipeState == SwipeState.SWIPEPOSSIBLE) {
						SwipeEvent();
					}
				}
			}
		}
	}

	//COMPUTER
	
	private void SwipeMouse() {
		if (Input.GetMouseButtonDown(0)) {
			firstPressPos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
		}
		if (Input.GetMouseButtonUp(0)) {
			secondPressPos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
			currentSwipe = new Vector2(secondPressPos.x - firstPressPos.x, secondPressPos.y - firstPressPos.y);
			
			currentSwipe.Normalize();

            if (currentSwipe.x < 0 && currentSwipe.y > -0.5f && currentSwipe.y < 0.5f) {
				if (swipeState == SwipeState.SWIPEPOSSIBLE) {
					SwipeEvent();
				}
			}
		}
	}
	
    void Update () {
		SwipeTouch();
		
		// Check for the back button
		if (Input.GetKeyDown(KeyCode.Escape)) {
            if (gameOverScreen.activeSelf) {
                ShowMainMenu();
            } else if (countdownObject.activeSelf) {
                PauseGame(true);
            } else {
                PauseGame(!Pause);
            }
		}

		// The level gets a tick every frame until it finishes, together with whether the game is
		// currently running.
		if (mActiveLevel != null && !mLevelOver) {
			mActiveLevel.ReceiveTick (!Pause);
		}
	}

	/**
	 * Pauses/Resumes Game if app looses focus/gets it back.
	 * 
	 */
	public void OnApplicationPause(bool pauseStatus) {
		// required mostly for Cloudverified Highscore atm
		if(pauseStatus) {
			// Only pausing is handled here. Coming back to the app starts a cloud load but leaves
			// the game paused.
			PauseGame(pauseStatus);
		} else {
			Slash.Unity.DataBind.GameContext.StartCloudLoad();
		}
	}

	public static Slash.Unity.DataBind.GameContext GameContext {
		get {
			return msGameContext;
		}
	}

	/// <summary>
	/// Creates the shared context if needed and loads its values from the cloud. Start skips its
	/// own creation when this has already run.
	/// </summary>
	public static void InitGameContext() {
		if (msGameContext == null) {
			msGameContext = new Slash.Unity.DataBind.GameContext ();
		}

		msGameContext.LoadValuesFromCloud ();
	}

    public static void UpdateAchievement(string achievementId, int score, int unlockAt, bool force) {
        // Unlocks only when the score equals the threshold exactly, or passes it with force. A
        // score of 26 unlocks the 25 achievement only when force is set.
        if (score == unlockAt || (score > unlockAt && force)) {
            Cloud.Achievements.UnlockAchievement(achievementId);
        }
    }

    /// <summary>
    /// Checks all six level milestones. updateAll also unlocks milestones the score has already
    /// passed.
    /// </summary>
    public static void UpdateLevelScore(int score, bool updateAll=false) {
        UpdateAchievement(CloudIDs.AchievementIDs.Level25, score, 25, updateAll);
        UpdateAchievement(CloudIDs.AchievementIDs.Level50, score, 50, updateAll);
        UpdateAchievement(CloudIDs.AchievementIDs.Level100, score, 100, updateAll);
        UpdateAchievement(CloudIDs.AchievementIDs.Level150, score, 150, updateAll);
        UpdateAchievement(CloudIDs.AchievementIDs.Level200, score, 200, updateAll);
        UpdateAchievement(CloudIDs.AchievementIDs.Level250, score, 250, updateAll);
    }
}
