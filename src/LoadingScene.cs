/*
 * Drives the loading screen. Start sets the audio volume from Game.Muted and begins loading the
 * game scene additively. When loading finishes, StartLoading removes the scene camera, resets the
 * exit animations and marks loading complete. AnimationEnded acts only after that: it plays the
 * transition sound, shows the exit transition, and after the exit animations' length deactivates
 * the finger object and destroys this object.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine.SceneManagement;

public class LoadingScene : MonoBehaviour {

    [Header("Loading Screen")]
    public AudioClip loadingScreenSound;
    public AudioClip transitionP2Sound;
    public AudioSource loadingSoundGameObject;
    public GameObject loadingScreen;
    public float loadingScreenDuration = 1;
    public GameObject background;
    
    [Header("Finger Animation")]
    public GameObject loadingAnimationObject;
    public AnimationProperties fingerAnimation;

    [Header("Loading Screen - on Close")]
    public GameObject exitTransitionObject;
    public List<AnimationProperties> loadingScreenExitAnimations;

    [Header("Scene Camera")]
    public new Camera camera;

    /// <summary>
    /// Set in Awake to the last awakened instance.
    /// </summary>
    public static LoadingScene Instance;

	AsyncOperation async;

	bool mLoadingComplete = false;
    
	// Use this for initialization
	void Start () {
        if(GameStart.Instance != null)
        {
            background.SetActive(false);    // remove background after animation
        }
        

        AudioListener.volume = Game.Muted ? 0 : 1;

		StartCoroutine(StartLoading ());
	}

    public void AnimationEnded()
    {
        // Before loading completes this call does nothing.
        if (mLoadingComplete)
        {
            fingerAnimation.animator.Stop();
            SoundManager.Instance.PlayUISound(transitionP2Sound);
            exitTransitionObject.SetActive(true);
            if (GameStart.Instance != null)
            {
                Destroy(GameStart.Instance.mainMenu);
            }
            background.SetActive(false);    // remove background after animation
            // The delay equals the exit animations' length, so cleanup runs after they play.
            StartCoroutine(CommonFunction.ExecuteCoroutine(() =>
            {
                if (loadingAnimationObject != null)
                {
                    loadingAnimationObject.SetActive(false);
                }
                else
                {
                    Debug.LogError("set Object to deactivate before go.");
                }
                Destroy(gameObject);
                if (GameStart.Instance != null)
                {
                    Destroy(GameStart.Instance.sceneCamera.gameObject);
                }
            }, CommonFunction.getAnimationLength(loadingScreenExitAnimations)));
        }
    }


    IEnumerator StartLoading ()
    {
        async = SceneManager.LoadSceneAsync(Game.kGameSceneName, LoadSceneMode.Additive);
        async.allowSceneActivation = true;
        // Waits for the additive load to finish; activation is allowed, so the scene starts once
        // loaded.
        yield return async;
        // no idea why but when prefabs are destroyed then the loading scene is not
        // so remove it by hand...
        if (camera != null)
        {
            Destroy(camera.gameObject);
        }
        CommonFunction.ActivateAndSetToStart(loadingScreenExitAnimations);    // hide video loading screen
        mLoadingComplete = true;
    }

    void Awake()
    {
        Instance = this;
    }
}
