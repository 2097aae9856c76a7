// The host's scenes: what the game's Unity scenes and prefabs would hold, built in code on the engine
// stand-in. Only objects and inspector values; art is blank placeholders (named assets, clips with
// lengths, animator clips with the animation events the game relies on). No game logic lives here.
using System.Collections.Generic;
using DG.Tweening;
using Slash.Unity.DataBind.Core.Presentation;
using SVGImporter;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Builds in code every scene the game loads by name, and keeps two pieces of state that outlive a
/// single build. TestLevel is set before Register runs and is read by BuildGame; Overlays is
/// replaced on each game-scene build and read by the host's tap command. The builders only create
/// objects and fill fields; nothing here runs per frame.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Registered for BuildBoot. Program.Start loads this scene first unless a test level was
	/// given, in which case it opens the game scene directly.
	/// </summary>
	public const string Boot = "Boot";

	/// <summary>A level placed in the game scene, as when a level scene is opened for testing; null for none.</summary>
	public static string TestLevel;

	/// <summary>The screens that cover the game's action surface, so a tap there does not reach it.</summary>
	public static List<GameObject> Overlays = new List<GameObject>();

	/// <summary>
	/// Maps each scene name to its builder, so it has to run before the first scene is loaded. The
	/// menu, loading and game names come from Game's constants, so a scene change the game asks for
	/// by those names reaches the builders here.
	/// </summary>
	public static void Register()
	{
		Engine.RegisterScene(Boot, BuildBoot);
		Engine.RegisterScene(Game.kMainMenuSceneName, BuildMainMenu);
		Engine.RegisterScene(Game.kLoadingSceneName, BuildLoading);
		Engine.RegisterScene(Game.kGameSceneName, BuildGame);
	}

	// ---- placeholders and small builders ----

	public static GameObject Obj(string name, Transform parent = null, bool active = true)
	{
		GameObject go = new GameObject(name);
		// With worldPositionStays false, SetParent keeps the object's local position, rotation and
		// scale, so a new child starts at its parent's origin.
		if (parent != null)
			go.transform.SetParent(parent, false);
		// Objects built inactive are the screens and panels the game turns on later. Look, the
		// click command and GameObject.Find all skip an inactive object.
		go.SetActive(active);
		return go;
	}

	public static GameObject UI(string name, Transform parent = null, bool active = true)
	{
		GameObject go = Obj(name, parent, active);
		// Later calls such as GetComponent<RectTransform>().sizeDelta need this component; Obj
		// adds none.
		go.AddComponent<RectTransform>();
		return go;
	}

	public static T Add<T>(GameObject go) where T : Component { return go.AddComponent<T>(); }

	/// <summary>
	/// Only a name and a length are set, half a second unless given; a caller passes longer
	/// lengths, such as 30 for the music clip.
	/// </summary>
	public static AudioClip Clip(string name, float length = 0.5f) { return new AudioClip { name = name, length = length }; }

	public static SVGAsset Svg(string name) { return new SVGAsset { name = name }; }

	public static Sprite SpriteAsset(string name) { return new Sprite { name = name }; }

	public static AnimationClip AnimClip(string name, float length, bool loop = false, params (float time, string function)[] events)
	{
		// Each (time, function) pair becomes an animation event. For example, the to-do clip is
		// 1.6 seconds long with events at 0.6 and 1.6, so its second event fires at the clip's
		// very end.
		AnimationClip clip = new AnimationClip { name = name, length = length, loop = loop };
		foreach (var e in events)
			clip.events.Add(new AnimationEvent { time = e.time, functionName = e.function });
		return clip;
	}

	public static AnimationClip Motion(string name, float length, bool loop, Vector3 from, Vector3 to)
	{
		// Also marks the clip as moving its object from motionFrom to motionTo. Levels.Touch with
		// speed 2 passes length 2 / 2 = 1, one second per swing from x = -4 to x = 4.
		return new AnimationClip { name = name, length = length, loop = loop, hasMotion = true, motionFrom = from, motionTo = to };
	}

	public static Animator Anim(GameObject go, params AnimationClip[] clips)
	{
		Animator animator = go.AddComponent<Animator>();
		// The controller takes the object's name and the clips in the order given. A caller that
		// needs a trigger adds it to the controller's triggers map afterwards, as the play-button
		// letters map Animate to Bounce.
		animator.runtimeAnimatorController = new RuntimeAnimatorController { name = go.name, animationClips = clips };
		return animator;
	}

	public static AnimationProperties AnimProps(GameObject go, string state, float length)
	{
		// Pairs an animator holding one clip with that clip's name as the state to play, for the
		// animation-list fields the screens take.
		return new AnimationProperties(Anim(go, AnimClip(state, length)), state);
	}

	public static Button Btn(string name, Transform parent, params UnityAction[] actions)
	{
		Button button = UI(name, parent).AddComponent<Button>();
		// Listeners run in the order they were added. For the buttons built below, each
		// onClick.Invoke runs the press handler, then the release handler, then the button's own
		// action; the host's click command presses a button this way.
		foreach (UnityAction action in actions)
			button.onClick.AddListener(action);
		return button;
	}

	public static Text Label(string name, Transform parent, string text = "")
	{
		Text label = UI(name, parent).AddComponent<Text>();
		// Text defaults to empty, and Look prints a Text only when its text is non-empty, so an
		// unfilled label such as Best stays out of the screen dump until something writes to it.
		label.text = text;
		return label;
	}

	public static Camera Cam(string name, bool main)
	{
		GameObject go = Obj(name);
		// Camera.main finds a camera by this tag. Here BootCamera, SceneCamera and GameCamera set
		// it, while LoadingCamera and UICamera do not.
		if (main)
			go.tag = "MainCamera";
		// At z = -10, the camera sits ten units in front of the z = 0 plane that the level objects
		// are built on.
		go.transform.localPosition = new Vector3(0, 0, -10);
		return go.AddComponent<Camera>();
	}

	public static SoundFX Sound(string name, Transform parent, float length = 0.5f)
	{
		SoundFX sound = Obj(name, parent).AddComponent<SoundFX>();
		// The object and its clip share one name, because graphs find sound objects by name, as
		// Level049 does with FlowSound and ArriveSound.
		sound.clip = Clip(name, length);
		return sound;
	}

	public static BoxCollider2D Box(GameObject go, float width, float height, bool trigger = true)
	{
		BoxCollider2D box = go.AddComponent<BoxCollider2D>();
		box.size = new Vector2(width, height);
		// Boxes default to triggers, which report overlaps without pushing bodies apart; pass
		// false for a solid box.
		box.isTrigger = trigger;
		return box;
	}

	// ---- boot ----

	static void BuildBoot()
	{
		Cam("BootCamera", true);
		GameObject loader = UI("Bootloader");
		Bootloader bootloader = loader.AddComponent<Bootloader>();
		bootloader.timerProgress = UI("LoadingProgress", loader.transform).AddComponent<Image>();
		// The fill starts at 0, an empty bar. Look prints fill only below 1, so it shows this as
		// fill 0.00.
		bootloader.timerProgress.fillAmount = 0;
		bootloader.timerFrame = UI("LoadingFrame", loader.transform).AddComponent<SVGImage>();
		bootloader.timerFrame.vectorGraphics = Svg("progress-frame");
		// GameSession gets a root object of its own in the boot scene, apart from the Bootloader
		// hierarchy.
		Obj("GameSession").AddComponent<GameSession>();
	}

	// ---- main menu ----

	static void BuildMainMenu()
	{
		// The menu and game builders each make their own SoundManager; the loading scene gets
		// none.
		Obj("SoundManager").AddComponent<SoundManager>();
		Camera sceneCamera = Cam("SceneCamera", true);
		// GameStart sits on the menu it shows, so the menu goes with it when the game has loaded.
		GameObject menu = UI("MainMenu");
		GameStart start = menu.AddComponent<GameStart>();
		menu.AddComponent<ContextHolder>();
		start.mainMenu = menu;
		start.sceneCamera = sceneCamera;
		start.buttonPressSound = Clip("button-press", 0.1f);
		start.buttonReleaseSound = Clip("button-release", 0.1f);
		start.transitionP1Sound = Clip("transition-1", 0.6f);

		// The menu's exit animation list is one 0.5-second MenuOut clip on a child of the menu.
		start.mainMenuAnimations = new List<AnimationProperties> { AnimProps(UI("MenuSlide", menu.transform), "MenuOut", 0.5f) };
		Label("Title", menu.transform, "TAP TAP");
		// Each click on Play runs ButtonDown, ButtonUP and StartGame, in that order.
		GameObject play = Btn("Play", menu.transform, start.ButtonDown, start.ButtonUP, start.StartGame).gameObject;
		start.playButton = play.GetComponent<RectTransform>();
		// One child per letter of PLAY, each with a looping one-second Idle clip and a 0.3-second
		// Bounce clip that the Animate trigger selects. All four animators go into
		// lettersPlayButton in letter order.
		foreach (string letter in new[] { "P", "L", "A", "Y" })
		{
			Animator animator = Anim(UI("Letter" + letter, play.transform), AnimClip("Idle", 1, true), AnimClip("Bounce", 0.3f));
			animator.runtimeAnimatorController.triggers["Animate"] = "Bounce";
			start.lettersPlayButton.Add(animator);
		}
		GameObject mute = Btn("Mute", menu.transform, start.ButtonDown, start.ButtonUP, start.ToggleMutedSound).gameObject;
		mute.AddComponent<SVGImage>();
		// The mute button's frames list sound-off first and sound-on second.
		mute.AddComponent<SVGFrameAnimator>().frames = new[] { Svg("sound-off"), Svg("sound-on") };
		start.muteSoundButton = mute;
		GameObject board = Btn("Leaderboard", menu.transform, start.ButtonDown, start.ButtonUP, start.Leaderboard).gameObject;
		start.leaderboard = board;
		// The leaderboard icon gets a 0.3-second Disabled animation, while leaderboardAnimations
		// is left as an empty list, not null.
		start.disbledAnimation = AnimProps(UI("LeaderboardIcon", board.transform), "Disabled", 0.3f);
		start.leaderboardAnimations = new List<AnimationProperties>();
		// Built inactive and at the scene root, not under MainMenu.
		start.loadingScreenTransition = UI("LoadingTransition", null, false);
	}

	// ---- loading ----

	static void BuildLoading()
	{
		GameObject root = UI("Loading");
		LoadingScene loading = root.AddComponent<LoadingScene>();
		// The loading camera is not tagged MainCamera.
		loading.camera = Cam("LoadingCamera", false);
		loading.loadingScreenSound = Clip("loading", 1);
		loading.transitionP2Sound = Clip("transition-2", 0.6f);
		// The loading sound plays from an AudioSource on the root object itself.
		loading.loadingSoundGameObject = root.AddComponent<AudioSource>();
		loading.loadingScreen = UI("LoadingScreen", root.transform);
		loading.background = UI("LoadingBackground", root.transform);
		loading.loadingAnimationObject = UI("LoadingAnimation", root.transform);
		// LoadingText hangs under the animation object, so it shows and hides with it.
		Label("LoadingText", loading.loadingAnimationObject.transform, "Loading...");
		GameObject finger = UI("Finger", loading.loadingAnimationObject.transform);
		finger.AddComponent<LoadingHandEnd>();
		// The finger taps once a second; the end of each tap tells the loading scene.
		loading.fingerAnimation = new AnimationProperties(Anim(finger, AnimClip("FingerTap", 1, true, (1f, "AnimationEnded"))), "FingerTap");
		// Starts inactive; its one 0.5-second Wipe clip is the loading screen's whole exit
		// animation.
		loading.exitTransitionObject = UI("ExitTransition", root.transform, false);
		loading.loadingScreenExitAnimations = new List<AnimationProperties> { AnimProps(UI("ExitWipe", loading.exitTransitionObject.transform), "Wipe", 0.5f) };
	}

	// ---- game ----

	static void BuildGame()
	{
		// Sound, input, the uScript master and the scene graph component each get a root object of
		// their own.
		Obj("SoundManager").AddComponent<SoundManager>();
		Obj("InputHandler").AddComponent<InputHandler>();
		Obj("uScript").AddComponent<uScript_MasterComponent>();
		Obj("GameSceneScript").AddComponent<GameSceneScript_Component>();
		Camera gameCamera = Cam("GameCamera", true);
		// An orthographic size of 10 makes the game camera's view 20 world units tall, 10 above
		// and 10 below its centre.
		gameCamera.orthographicSize = 10;
		// The game camera holds the scene's only AudioListener.
		gameCamera.gameObject.AddComponent<AudioListener>();
		Camera uiCamera = Cam("UICamera", false);

		GameObject gameObject = Obj("Game");
		Game game = gameObject.AddComponent<Game>();
		// Game and GameLevels share one object; GameLevels receives its level list at the end of
		// this build.
		GameLevels levels = gameObject.AddComponent<GameLevels>();
		game.UICamera = uiCamera;
		game.GameCamera = gameCamera;
		game.gameMusicSource = Obj("Music", gameObject.transform).AddComponent<AudioSource>();
		game.criticalTimeAudioSource = Obj("CriticalTime", gameObject.transform).AddComponent<AudioSource>();
		game.buttonPressSound = Clip("button-press", 0.1f);
		game.buttonReleaseSound = Clip("button-release", 0.1f);
		game.goSound = Clip("go", 0.8f);
		game.pauseScreenSound = Clip("pause", 0.3f);
		game.newHighscoreSound = Clip("new-highscore", 1.5f);
		game.gameOverSound = Clip("game-over", 1.5f);
		game.timeOverSound = Clip("time-over", 0.6f);
		game.criticalTimeSound = Clip("critical-time", 1);
		game.defaultGameMusicClip = Clip("music", 30);
		game.toDoStartSounds = new List<AudioClip> { Clip("todo-1", 0.5f), Clip("todo-2", 0.5f) };
		game.flyOutSounds = new List<AudioClip> { Clip("fly-out", 0.3f) };
		// Three progress colours, in order: green, yellow, red.
		game.colorsOfProgress = new List<Color> { new Color(0.2f, 0.8f, 0.2f), Color.yellow, new Color(0.9f, 0.2f, 0.2f) };
		game.enabledProgressBar = Svg("progress-bar");
		game.disabledProgressBar = Svg("progress-bar-disabled");

		// A screen-space canvas: its world units are screen pixels, centred on the screen.
		GameObject canvas = UI("Canvas");
		// Uses the screen size at build time. On a 1080 by 1920 screen the canvas sits at (540,
		// 960), the point where the host's tap command touches.
		canvas.transform.localPosition = new Vector3(Screen.width / 2f, Screen.height / 2f, 0);
		game.canvas = canvas;

		// The game panel: background, progress bar, caption and hearts, and the action surface.
		GameObject gameCanvas = UI("GameCanvas", canvas.transform);
		// The game canvas is 1080 by 1920, and the panel inside it is 1080 by 1080.
		gameCanvas.GetComponent<RectTransform>().sizeDelta = new Vector2(1080, 1920);
		gameCanvas.AddComponent<ContextHolder>();
		game.gameCanvas = gameCanvas;
		GameObject panel = UI("GamePanel", gameCanvas.transform);
		panel.GetComponent<RectTransform>().sizeDelta = new Vector2(1080, 1080);
		game.gameCanvasPanel = panel;
		CameraRectUpdater rectUpdater = panel.AddComponent<CameraRectUpdater>();
		// The rect updater follows the game camera and has no UI camera.
		rectUpdater.targetCamera = gameCamera;
		rectUpdater.uiCamera = null;
		// Old and new backgrounds each come in an SVG and a texture form. The texture forms start
		// inactive, so the SVG pair shows at first.
		game.svgBackgroundOld = UI("BackgroundOld", panel.transform).AddComponent<SVGImage>();
		game.texBackgroundOld = UI("TexBackgroundOld", panel.transform, false).AddComponent<RawTiledImage>();
		game.svgBackgroundNew = UI("BackgroundNew", panel.transform).AddComponent<SVGImage>();
		game.texBackgroundNew = UI("TexBackgroundNew", panel.transform, false).AddComponent<RawTiledImage>();
		game.toDoOverlay = UI("ToDoOverlay", panel.transform).AddComponent<Image>();
		GameObject toDo = UI("ToDo", panel.transform, false);
		// LevelEvents sits on the same object as the to-do animator, which is where Unity sends
		// that animator's events.
		toDo.AddComponent<LevelEvents>();
		Label("ToDoText", toDo.transform);
		// The to-do animation loads the level halfway and starts it at its end.
		game.toDoAnimationProperties = new AnimationProperties(Anim(toDo, AnimClip("ShowToDo", 1.6f, false, (0.6f, "LoadNextLevel"), (1.6f, "StartNextLevel"))), "ShowToDo");
		// The darken layer starts inactive.
		game.darkenLayer = UI("DarkenLayer", panel.transform, false).AddComponent<Image>();

		GameObject countdownPanel = UI("CountdownPanel", panel.transform);
		game.countdownPanel = countdownPanel;
		// Look adds a width, read from localScale.x, to any image on an object whose name starts
		// with Timer. TimerBackground and TimerProgress get that reading; TimerFrame is an
		// SVGImage and does not.
		game.timerBackground = UI("TimerBackground", countdownPanel.transform).AddComponent<Image>();
		game.timerProgress = UI("TimerProgress", countdownPanel.transform).AddComponent<Image>();
		game.timerFrame = UI("TimerFrame", countdownPanel.transform).AddComponent<SVGImage>();

		// Foreground: caption, hearts, pause button and the screens over the game.
		GameObject foreground = UI("ForegroundCanvas", canvas.transform);
		foreground.AddComponent<ContextHolder>();
		game.foregroundCanvas = foreground;
		game.scoreBox = UI("ScoreBox", foreground.transform);
		LevelCaption caption = UI("LevelCaption", foreground.transform).AddComponent<LevelCaption>();
		caption.levelTextStandalone = Label("Level", caption.transform);
		// The caption has two layouts: a standalone Level label, and an inactive group holding the
		// LevelWithBest and Best labels.
		caption.bestLevelGameObject = UI("LevelAndBest", caption.transform, false);
		caption.levelTextWithBest = Label("LevelWithBest", caption.bestLevelGameObject.transform);
		caption.bestLevelText = Label("Best", caption.bestLevelGameObject.transform);
		game.levelCaption = caption;

		HealthPanel health = UI("HealthPanel", foreground.transform).AddComponent<HealthPanel>();
		health.hearts = UI("Hearts", health.transform);
		health.hearts.AddComponent<GridLayoutGroup>();
		// Names the HeartPlopp clip that each heart's animator below carries.
		health.heartPloppAnimation = "HeartPlopp";
		health.heartPloppSound = Clip("heart-plopp", 0.4f);
		// DOTween easing curves for moving and for scaling.
		health.movingFunction = Ease.InOutQuad;
		health.scalingFunction = Ease.OutQuad;
		// One heart per life, taken from game.lifes as it stands at build time. With 3 lives the
		// loop makes Heart1, Heart2 and Heart3; with 0 it makes none.
		for (int i = 1; i <= game.lifes; i++)
		{
			GameObject heart = UI("Heart" + i, health.hearts.transform);
			heart.AddComponent<Image>().sprite = SpriteAsset("heart");
			Anim(heart, AnimClip("HeartIdle", 1, true), AnimClip("HeartPlopp", 0.5f));
		}
		game.healthPanel = health;

		GameObject pauseGroup = UI("PauseButtonGroup", foreground.transform);
		// The old pause button is a plain object; only the new one is a Button wired to
		// ClickPauseButton.
		game.pauseButtonOld = UI("PauseButtonOld", pauseGroup.transform);
		game.pauseButtonNew = Btn("Pause", pauseGroup.transform, game.ButtonDown, game.ButtonUp, game.ClickPauseButton).gameObject;

		// The go, pause, countdown, game-over, rewarded-video and earned-life screens all start
		// inactive.
		game.goScreen = UI("Go", foreground.transform, false);
		Label("GoText", game.goScreen.transform, "Ready?");

		game.pauseScreen = UI("PauseScreen", foreground.transform, false);
		Label("PauseText", game.pauseScreen.transform, "Paused");
		game.pauseScreenPlayButton = Btn("Resume", game.pauseScreen.transform, game.ButtonDown, game.ButtonUp, game.ClickResumeButton);
		game.pauseScreenPlayButton.gameObject.AddComponent<SVGImage>();
		// The resume button's frames list play first and play-pressed second.
		game.pauseScreenPlayButton.gameObject.AddComponent<SVGFrameAnimator>().frames = new[] { Svg("play"), Svg("play-pressed") };
		Btn("Home", game.pauseScreen.transform, game.ButtonDown, game.ButtonUp, game.ShowMainMenu);
		game.pauseScreenAnimations = new List<AnimationProperties>();

		game.countdownObject = UI("Countdown", foreground.transform, false);
		game.countdownObject.AddComponent<CountdownScreen>();
		// A single three-second Count clip drives the countdown.
		game.countdownAnimations = new List<AnimationProperties> { AnimProps(UI("CountdownNumbers", game.countdownObject.transform), "Count", 3) };

		game.gameOverScreen = UI("GameOverScreen", foreground.transform, false);
		Label("GameOverText", game.gameOverScreen.transform, "Game Over");
		// Sits inside the game-over screen and stays hidden even when that screen shows.
		game.newHighscorePanel = UI("NewHighscore", game.gameOverScreen.transform, false);
		Label("NewHighscoreText", game.newHighscorePanel.transform, "New highscore!");
		Btn("Restart", game.gameOverScreen.transform, game.ButtonDown, game.ButtonUp, game.RestartGame);
		Btn("Menu", game.gameOverScreen.transform, game.ButtonDown, game.ButtonUp, game.ShowMainMenu);
		Btn("Leaderboard", game.gameOverScreen.transform, game.ButtonDown, game.ButtonUp, game.ShowLeaderboard);

		game.rewardedVideo = UI("RewardedVideo", foreground.transform, false);
		Label("RewardedVideoText", game.rewardedVideo.transform, "Watch a video for one more heart?");
		Btn("WatchVideo", game.rewardedVideo.transform, game.ButtonDown, game.ButtonUp, game.AcceptRewardedVideo);
		Btn("NoThanks", game.rewardedVideo.transform, game.ButtonDown, game.ButtonUp, game.CloseRewardedVideoWindow);
		game.earnedLife = UI("EarnedLife", foreground.transform, false);
		Label("EarnedLifeText", game.earnedLife.transform, "One more heart!");
		// Continue on the earned-life screen calls RewardedVideoPlay.
		Btn("Continue", game.earnedLife.transform, game.ButtonDown, game.ButtonUp, game.RewardedVideoPlay);

		// Each announcement (faster, boss level, speed up) has an inactive parent, one clip and
		// one sound.
		game.fasterAnimationParent = UI("Faster", foreground.transform, false);
		game.fasterAnimation = new List<AnimationProperties> { AnimProps(UI("FasterText", game.fasterAnimationParent.transform), "Faster", 1) };
		game.fasterAnimationSounds = new List<AudioClip> { Clip("faster", 0.8f) };
		game.bossLevelAnimationParent = UI("BossLevel", foreground.transform, false);
		game.bossLevelAnimation = new List<AnimationProperties> { AnimProps(UI("BossLevelText", game.bossLevelAnimationParent.transform), "Boss", 1.5f) };
		game.bossLevelAnimationSounds = new List<AudioClip> { Clip("boss", 1) };
		game.speedUpAnimationParent = UI("SpeedUp", foreground.transform, false);
		game.speedUpAnimation = new List<AnimationProperties> { AnimProps(UI("SpeedUpText", game.speedUpAnimationParent.transform), "SpeedUp", 1) };
		game.speedUpAnimationSounds = new List<AudioClip> { Clip("speed-up", 0.8f) };

		// The menu canvas slides in over the game after each level.
		GameObject menuMask = UI("MenuCanvasMask", canvas.transform);
		game.menuCanvasMask = menuMask;
		GameObject menuCanvas = UI("MenuCanvas", menuMask.transform);
		menuCanvas.GetComponent<RectTransform>().sizeDelta = new Vector2(1080, 1920);
		// MenuCanvas and WinFailMenu share the one object under the mask.
		game.menuCanvas = menuCanvas.AddComponent<MenuCanvas>();
		WinFailMenu winFail = menuCanvas.AddComponent<WinFailMenu>();
		winFail.win = new List<GameObject>();
		winFail.fail = new List<GameObject>();
		// Two win figures and two fail figures, all inactive, each with a looping one-second clip.
		// The lists keep them in the order named.
		foreach (string name in new[] { "WinHappy", "WinDance" })
		{
			GameObject win = UI(name, menuCanvas.transform, false);
			Anim(win, AnimClip("Cheer", 1, true));
			winFail.win.Add(win);
		}
		foreach (string name in new[] { "FailSad", "FailCry" })
		{
			GameObject fail = UI(name, menuCanvas.transform, false);
			Anim(fail, AnimClip("Sob", 1, true));
			winFail.fail.Add(fail);
		}
		winFail.audioClipWin = new List<AudioClip> { Clip("win", 1) };
		winFail.preAudioWin = new List<AudioClip> { Clip("pre-win", 0.3f) };
		winFail.audioClipFail = new List<AudioClip> { Clip("fail", 1) };
		winFail.preAudioFail = new List<AudioClip> { Clip("pre-fail", 0.3f) };
		GameObject bubble = UI("SpeechBubble", menuCanvas.transform);
		// WinFailMenu gets the bubble's CanvasGroup, and the bubble's text is a TextMeshPro label,
		// which Look prints when it is non-empty.
		winFail.speechBubble = bubble.AddComponent<CanvasGroup>();
		winFail.uiText = UI("SpeechText", bubble.transform).AddComponent<TextMeshProUGUI>();

		// Confetti hangs under the UI camera's transform, and its two particle emitters are added
		// as children before the Confetti component.
		GameObject confetti = Obj("Confetti", uiCamera.transform);
		for (int i = 0; i < 2; i++)
			Obj("ConfettiEmitter" + i, confetti.transform).AddComponent<ParticleSystem>();
		game.confetti = confetti.AddComponent<Confetti>();

		GameObject skins = Obj("GameSkins");
		game.gameSkinManager = skins.AddComponent<GameSkinManager>();
		// Two skins on one object: one SVG-based, one texture-based at scale 2, each with its own
		// pause-button graphic.
		GameSkin svgSkin = skins.AddComponent<GameSkin>();
		svgSkin.imageType = GameSkin.ImageType.Svg;
		svgSkin.vectorGraphics = Svg("background-stripes");
		svgSkin.pauseButton = Svg("pause-round");
		GameSkin texSkin = skins.AddComponent<GameSkin>();
		texSkin.imageType = GameSkin.ImageType.Texture;
		texSkin.texture = new Texture { name = "background-dots" };
		texSkin.scale = 2;
		texSkin.pauseButton = Svg("pause-square");

		// These five screens block taps; the host's tap command reaches Game only while none of
		// them is active. The list is replaced on every build, so it refers to the current game
		// scene's objects.
		Overlays = new List<GameObject> { game.pauseScreen, game.countdownObject, game.gameOverScreen, game.rewardedVideo, game.earnedLife };
		// Builds a fresh set of level prefabs each time the game scene is built.
		levels.levels = Levels.All();
		game.levelIntro = new List<LevelIntro> { Levels.Intro() };
		// Find returns the first level with the given name, and names repeat: --level Touch picks
		// the difficulty-1 Touch at speed 1, and --level Boss picks the difficulty-1 boss. With
		// TestLevel null, no level matches and nothing is placed.
		Level testLevel = levels.levels.Find(l => l.levelName == TestLevel);
		if (testLevel != null)
			Object.Instantiate(testLevel);
	}
}
