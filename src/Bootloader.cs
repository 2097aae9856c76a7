using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using SVGImporter;

public class Bootloader : MonoBehaviour {

    [Header("Progress-Information")]
    public Image timerProgress;
    public SVGImage timerFrame;

    /// <summary>
    /// Set from outside through AllowActivation; nothing resets it.
    /// </summary>
    static bool msAllowActivation = false;
    public static void AllowActivation() {
        msAllowActivation = true;
    }

    IEnumerator Start() {
        // Once we're in the loading scene, changin the sleep mug won't really affect anyhing. We want to prevent
        // sleep to keep the SmoothLoading working
        DisplayManager.DisplayTimeout = DisplayManager.AllowSleep.NeverSleep;

        AsyncOperation loadingOp = SceneManager.LoadSceneAsync ( Game.kMainMenuSceneName );
        // Holds the loaded scene back so the loading screen stays up until activation is allowed.
        loadingOp.allowSceneActivation = false;

        bool activDisabled = false;
        while ( msAllowActivation == false || activDisabled == true ) {
            // While activation is held, Unity reports progress only up to 0.9, so the bar stops
            // short of full.
            timerProgress.fillAmount = loadingOp.progress;
            yield return null;
        }
        loadingOp.allowSceneActivation = true;
        yield return loadingOp;
    }
}
