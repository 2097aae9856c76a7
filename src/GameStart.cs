/*
 * Drives the main menu scene. On Start it binds the game data context, sets time scale and audio
 * volume, shows the menu and, unless level testing mode was set, triggers the play button letter
 * animations one by one. Menu buttons play UI sounds, toggle mute, open the leaderboard overlay or
 * start the game. Starting plays the menu exit animations, then loads the loading scene additively
 * and destroys the scene camera once that load finishes.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Trollpants.CloudOnce;
using UnityEngine.SceneManagement;

public class GameStart : MonoBehaviour
{
	//menue camera
	public AudioListener audioListner;
	public GameObject mainMenu;
	public GameObject menuCamera;

	//button sounds
	public AudioClip buttonPressSound;
	public AudioClip buttonReleaseSound;
	public AudioClip transitionP1Sound;

	[Header("Loading Screen Transition")]
	public GameObject loadingScreenTransition;

	public List<AnimationProperties> mainMenuAnimations;

	[Header("Play Button Properties")]
	public RectTransform playButton;

	[Header("Leaderboard Button Properties")]
	public AnimationProperties disbledAnimation;

	[Header("Scene Camera")]
	public Camera sceneCamera;
	public List<Animator> lettersPlayButton = new List<Animator>();
	public float lettersYScaleDelay = 0.2f;

	//bool for the start of the game
	private bool gameHastStarted = false;
	private bool levelTesting = false;

	//storage of my last collider from start
	private Collider2D mClickedCollider;
	
	private static GameStart msInstance = null;
	public static GameStart Instance
	{
		get
		{
			return msInstance;
		}
	}

	//sets level testing mode active
	public void setToLevelTestingMode(){
		// This takes effect only if called before Start, because Start reads the flag once to
		// decide whether to animate the letters.
		levelTesting = true;
	}

	private bool mPauseMenuOpen;
	public bool IsPauseMenuOpen
	{
		get { return mPauseMenuOpen; }
	}

	[Space(30)]
	[Header("Leaderboard")]
	public GameObject leaderboard;

	[Header("Leaderboard - on Close")]
	public List<AnimationProperties> leaderboardAnimations;

	[Header("Mute Sound Button")]
	public GameObject muteSoundButton;


	//Start button for start of the game
	public void StartGame ()
	{
		//switch the level
		loadingScreenTransition.SetActive(true);

		SoundManager.Instance.PlayUISound(transitionP1Sound, 1.0f, 1f);
		StartCoroutine(CommonFunction.PlayAnimations(mainMenuAnimations, 
			delegate {

				// The load starts from the callback passed to PlayAnimations, after the menu exit
				// animations.
				StartCoroutine(StartLoadingLoadingScene());
			}));
	}
	private AsyncOperation async;
	
	IEnumerator StartLoadingLoadingScene() {
		async = SceneManager.LoadSceneAsync(Game.kLoadingSceneName, LoadSceneMode.Additive);
		async.allowSceneActivation = true;
		yield return async;

		// The scene camera is removed only after the additive load completes, so the menu scene
		// keeps a camera until then.
		Destroy(sceneCamera.gameObject);
	}

	//button sounds
	public void ButtonUP(){
		SoundManager.Instance.PlayUISound(buttonReleaseSound, 1.0f, 1f);
	}

	public void ButtonDown(){
		SoundManager.Instance.PlayUISound(buttonPressSound, 1.0f, 1f);
	}

	public void Leaderboard()
	{	
		if(Cloud.Leaderboards != null)
		{
			// A sign-in is tried only when not signed in and the network is reachable, and the
			// overlay is shown in either case.
			GameSession.Instance.LogInIfPossible();
			Cloud.Leaderboards.ShowOverlay(Leaderboards.HighScore.ID);
		}
	}


	IEnumerator AnimateLetters(float time)
	{
		int i = 0;
		while(i < lettersPlayButton.Count)
		{
			// Each wait comes before its trigger: with a delay of 0.2 and five letters, the
			// triggers fire at 0.2, 0.4, 0.6, 0.8 and 1.0 seconds.
			yield return new WaitForSeconds(time);
			lettersPlayButton[i].SetTrigger("Animate");
			i++;
		}
	}

	void Awake()
	{
		if(msInstance != null)
		{
			Debug.LogError("Second Game object instance created");
			// A duplicate keeps running but does not replace Instance.
			return;
		}
		msInstance = this;
	}

	public void ToggleMutedSound()
	{
		Game.Muted = !Game.Muted;
		AudioListener.volume = Game.Muted ? 0 : 1;

		RefreshMuteSoundButtonToState();
	}

	private void RefreshMuteSoundButtonToState()
	{
		var anim = muteSoundButton.GetComponent<SVGImporter.SVGFrameAnimator>();
		if(anim == null)
		{
			return;
		}

		// Frame 0 shows the muted state and frame 1 the unmuted one. A button without the animator
		// is left as it is.
		if(Game.Muted)
		{
			anim.frameIndex = 0;
		}
		else
		{
			anim.frameIndex = 1;
		}
	}
	//this starts the menue parts
	void Start ()
	{
		DisplayManager.DisplayTimeout = DisplayManager.AllowSleep.Default;
		Game.InitGameContext();
		var holder = GetComponent<Slash.Unity.DataBind.Core.Presentation.ContextHolder>();
		if(holder != null && Game.GameContext != null)
		{
			holder.Context = Game.GameContext;
		}


		//fade out the color
		if(Cloud.Leaderboards == null)
		{
			disbledAnimation.animator.Play(disbledAnimation.stateName);
		}

		// Ensures the menu runs at normal speed whatever time scale was set before this scene
		// loaded.
		Time.timeScale = 1;

		AudioListener.volume = Game.Muted?0:1;

		mainMenu.SetActive(true);

		RefreshMuteSoundButtonToState();

		if(!levelTesting)
		{
			StartCoroutine(AnimateLetters(lettersYScaleDelay));
		}
	}

	private void Update()
    {
        if(Input.GetKeyDown(KeyCode.Escape))
        {
			Application.Quit();
        }
	}
}
