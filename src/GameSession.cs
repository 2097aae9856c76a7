/*
 * Persistent session object that starts the cloud save and Fyber ad services once and relays their
 * callbacks to the rest of the game. Awake keeps the first instance, keeps it across scene loads
 * and runs the init steps. Bootloader.AllowActivation is reached either when cloud initialization
 * completes or when the load timeout elapses, and both paths can run. After a cloud load, a stored
 * high score above the last submitted one is sent to the leaderboard. Rewarded video runs as
 * request, availability callback, show, start callback and finish callback, with the pending ad
 * and the caller's result action held in fields between these steps.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Trollpants.CloudOnce;
using FyberPlugin;

public class GameSession : GameSessionBase {
    public static readonly string ksFyberAppId = "YOUR_FYBER_APP_ID";

    public static readonly bool ksCloudSaveEnabled = true;
    public static readonly bool ksCloudAutoSignIn = true;
    public static readonly bool ksCloudAutoLoad = true;
    public static readonly float ksCloudLoadTimeout = 5;

    public override string ReportingAppId
    {
        get { return "YOUR_REPORTING_APP_ID"; }
    }

    private static bool msReadyForRecording;
    public static bool IsReadyForRecording
    {
        get { return msReadyForRecording; }
    }

    private static GameSession msInstance;
    public static GameSession Instance
    {
        get { return msInstance; }
    }

    public enum AdRewardResult
    {
        Success,
        Cancelled,
        Error
    }

    private System.Action<AdRewardResult> rewardAction;
    private Ad rewardedVideoAd = null;

    private void Awake() 
    {
        // A later instance returns here without registering handlers, so only the first one
        // receives cloud and ad events.
        if (msInstance != null) {
            return;
        }
        msInstance = this;
        DontDestroyOnLoad(this);

        InitSession();
        InitCloudOnce();
        InitEveryplay();
        InitFyber();

        // Fallback so the game can proceed after ksCloudLoadTimeout seconds even if cloud
        // initialization never reports back.
        StartCoroutine(StartTimeout());
    }

    private IEnumerator StartTimeout() {
        yield return new WaitForSeconds(ksCloudLoadTimeout);
        Bootloader.AllowActivation();
    }


    private void InitCloudOnce()
    {
        // Add the event handlers.
        Cloud.OnInitializeComplete += CloudOnceInitializeComplete;
        Cloud.OnCloudLoadComplete += CloudOnCloudLoadComplete;
        Cloud.OnCloudSaveComplete += CloudOnCloudSaveComplete;

        Cloud.Initialize(ksCloudSaveEnabled, ksCloudAutoSignIn, ksCloudAutoLoad);
    }

    public void LogInIfPossible()
    {
        if (!Cloud.IsSignedIn && InternetStatus())
        {
            Cloud.SignIn();
        }
    }

    public static bool InternetStatus()
    {
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    public void CloudOnceInitializeComplete()
    {
        // Remove the event handlers we added.
        Cloud.OnInitializeComplete -= CloudOnceInitializeComplete;

        // Only the initialize handler is detached, while the load and save handlers stay attached
        // for later cloud operations.
        Bootloader.AllowActivation();
    }


    public void CloudOnCloudSaveComplete(bool success)
    {
    }

    public void CloudOnCloudLoadComplete(bool success)
    {
        // Example: HighScore 120 and HighScoreSubmitted 100 submits 120, and after a successful
        // submit both equal 120, so the next load skips the submit. A failed load or submit leaves
        // both values as they are, so the next successful load tries again.
        if(success == true && CloudVariables.HighScoreSubmitted < CloudVariables.HighScore) 
        {
            Leaderboards.HighScore.SubmitScore(CloudVariables.HighScore, result =>
            {
                // Determine if the score was submitted successfully.
                if(!result.HasError)
                {
                    // Set the highest score submitted to the value of highest score.
                    CloudVariables.HighScoreSubmitted = CloudVariables.HighScore;
                    Cloud.Storage.Save();
                }
            });
        }
    }

    private void InitEveryplay()
    {
    }
    private void Everyplay_ReadyForRecording(bool enabled)
    {
        msReadyForRecording = enabled;
    }


    private void InitFyber()
    {
        FyberCallback.NativeError += OnNativeExceptionReceivedFromSDK;

        FyberCallback.AdAvailable += OnAdAvailable;
        FyberCallback.AdNotAvailable += OnAdNotAvailable;
        FyberCallback.RequestFail += OnRequestFail;
        FyberCallback.AdStarted += OnAdStarted;
        FyberCallback.AdFinished += OnAdFinished;
        Fyber.With(ksFyberAppId)
            .Start();
    }

    public void RequestRewardedVideoAd()
    {
        RewardedVideoRequester.Create()
        .NotifyUserOnCompletion (false)
            .Request ();
    }

    public bool IsRewardedVideoAvailable()
    {
        // OnAdStarted and OnAdNotAvailable clear the stored ad, so true means an ad was offered
        // and has not been started yet.
        return rewardedVideoAd != null;
    }

    public void ShowRewardedVideoAd(System.Action<AdRewardResult> result)
    {
        // Without a stored ad the caller gets Error at once, and any earlier pending action is
        // left in place.
        if(rewardedVideoAd == null)
        {
            if(result != null)
            {
                result(AdRewardResult.Error);
            }
            return;
        }
        // The action is kept until OnAdFinished reports a rewarded video, and is then invoked once
        // and cleared.
        rewardAction = result;
        rewardedVideoAd.Start ();
    }


    private void OnNativeExceptionReceivedFromSDK (String message)
    {
    }

    private void OnAdAvailable(Ad ad)
    {
        switch (ad.AdFormat) {
        case AdFormat.REWARDED_VIDEO:
            rewardedVideoAd = ad;
            break;
        }
    }

    private void OnAdNotAvailable (AdFormat adFormat) 
    {
        switch (adFormat) {
        case AdFormat.REWARDED_VIDEO:
            rewardedVideoAd = null;
            break;
        }
    }

    private void OnRequestFail(RequestError error)
    {
    }
    
    private void OnAdStarted(Ad ad) 
    {
        switch (ad.AdFormat) {
        case AdFormat.REWARDED_VIDEO:
            // Clearing on start stops the same ad from being shown twice, so a new request is
            // needed before the next one.
            rewardedVideoAd = null;
            break;
        }
    }

    private void OnAdFinished(AdResult result) 
    {
        switch (result.AdFormat) {
        case AdFormat.REWARDED_VIDEO:
            // Restores the listener volume from the mute setting whenever a rewarded video
            // finishes.
            AudioListener.volume = Game.Muted ? 0 : 1;
            if(rewardAction != null)
            {
                AdRewardResult resultValue = AdRewardResult.Success;
                // Messages other than the three handled here keep the default Success.
                if(result.Message == "CLOSE_ABORTED")
                {
                    resultValue = AdRewardResult.Cancelled;
                }
                else if (result.Message == "CLOSE_FINISHED")
                {
                    resultValue = AdRewardResult.Success;
                }
                else if (result.Message == "ERROR")
                {
                    resultValue = AdRewardResult.Error;
                }

                rewardAction(resultValue);
                rewardAction = null;
            }
            break;
        }
    }
}
