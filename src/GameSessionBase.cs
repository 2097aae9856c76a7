/*
 * Keeps track of app launches, version upgrades and one persistent install id, and reports each
 * play session to a remote server. A subclass calls InitSession once at startup. That call
 * computes the first-launch and version-change flags, creates or reloads the install id and opens
 * the stored GameVars. It then starts a session that clears the per-session counters and sends a
 * session request from a coroutine. The same session start runs again when focus comes back after
 * a long enough absence. A gameVars string in the server reply is passed to GameVars.Update, and
 * RewardConstants then reloads from GameVars.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Security.Cryptography;
using UnityEngine;

//---------------------------------------
// public base class to make a game session
//---------------------------------------

public abstract class GameSessionBase : MonoBehaviour
{
    public static readonly string GOOGLE_PLAY_URL_SCHEME = "market://details?id={0}";
    public static readonly string AMAZON_URL_SCHEME = "http://www.amazon.com/gp/mas/dl/android?p={0}";
    public static readonly string OSNAME = "android";
    public static readonly string ACTIVESTORE = "play";
    /// <summary>
    /// Used as a string.Format pattern whose {0} is filled with the app identifier.
    /// </summary>
    public static readonly string ACTIVE_URL_SCHEME = GOOGLE_PLAY_URL_SCHEME; // GOOGLE_PLAY_URL_SCHEME or AMAZON_URL_SCHEME

    // review properties
    public static readonly int minLaunchCountForReview = 3;
    public static readonly int hoursUntilFirstPrompt = 48;
    public static readonly int hoursBetweenPrompt = 8;

    // reporter url; the environment variable REPORTING_URL points it at another server
    public static readonly string baseReportingUrl = Environment.GetEnvironmentVariable("REPORTING_URL") ?? "https://api.solvador.com/";
    public static readonly string baseReportingUrlHttps = "https://api.solvador.com/";

    /// <summary>
    /// Static initializers run in textual order, so baseReportingUrl already holds its
    /// environment-variable or default value when these URLs are concatenated.
    /// </summary>
    public static readonly string sessionReportingUrl = baseReportingUrl + "session";
    public static readonly string eventsReportingUrl  = baseReportingUrl + "events";
    /// <summary>
    /// Built from the fixed HTTPS base, so the REPORTING_URL environment variable does not change
    /// where purchases go.
    /// </summary>
    public static readonly string purchaseReportingUrl = baseReportingUrlHttps + "purchase";
    public static readonly string tokenReportingUrl = baseReportingUrl + "token";

    // - minimum interval (in seconds) since last application focus before
    //   reporting session again
    public static float ksMinTimeBetweenSessions = 120.0f;

    /// <summary>
    /// Each subclass supplies this value, and it is sent escaped as the app parameter of every
    /// session request.
    /// </summary>
    public abstract string ReportingAppId { get; }

    private static string  msVersionName;
    private static string  msFirstVersion;

    private static float   msLostFocusTime = 0f;
    private static string  msInstallId;
    //--------

    private static Dictionary<string, int> msSessionVars = new Dictionary<string, int>();

    //--------

    private static int msFirstLaunch = -1;
    /// <summary>
    /// -1 means the flag has not been computed in this process yet, and 1 or 0 is the cached
    /// answer.
    /// </summary>
    private static int msDidVersionChange = -1;
    private static string msUpgradedFromVersion = null;

    /// <summary>
    /// Only the first call in a run reads the stored flag, which defaults to 1, and immediately
    /// stores 0. Later calls in the same run still return true from the cache, while the next run
    /// returns false.
    /// </summary>
    public static bool IsFirstLaunch()
    {
        if (msFirstLaunch == -1)
        {
            if (PlayerPrefs.GetInt("FirstLaunch", 1) == 1)
            {
                msFirstLaunch = 1;
                PlayerPrefs.SetInt("FirstLaunch", 0);
            }
            else
                msFirstLaunch = 0;
        }


        return msFirstLaunch != 0;
    }

    /// <summary>
    /// The stored version is overwritten with the current one on the first call, so the answer is
    /// cached for the rest of the run. For example, stored "1.2" and current "1.3" gives true and
    /// leaves msUpgradedFromVersion as "1.2". With nothing stored, the previous version becomes
    /// null and the result is true.
    /// </summary>
    public static bool DidVersionChange()
    {
        if (msDidVersionChange == -1)
        {
            string versionStr = BundleVersionBindings.BundleVersion;

            msUpgradedFromVersion = PlayerPrefs.GetString("Version");
            if (string.IsNullOrEmpty(msUpgradedFromVersion))
                msUpgradedFromVersion = null;

            PlayerPrefs.SetString("Version", versionStr);

            msDidVersionChange = (versionStr != msUpgradedFromVersion) ? 1 : 0;
        }

        return msDidVersionChange != 0;
    }

    //--------

    private static bool  msHasReportedSession = false;
    private static bool  msReportingSession = false;

    //-----

    protected void InitSession()
    {
        // These calls fix both answers for this run before any other code can query them.
        IsFirstLaunch(); // get value so it's calculated this run
        DidVersionChange(); // get value so it's calculated this run

        RewardConstants.LoadConstants();

        msVersionName = BundleVersionBindings.BundleVersion;

        bool isNewInstallId = false;

        // get install id
        string installId = PlayerPrefs.GetString("InstallId");
        // A fresh id is made only when none is stored and none is held in memory: the MD5 of a new
        // GUID string, as 32 lowercase hex characters. When an id is already in memory, that id
        // wins and is written back, even over a different stored one.
        if (string.IsNullOrEmpty(installId) || msInstallId != null)
        {
            if (msInstallId == null)
                installId = GetMD5Hash(Guid.NewGuid().ToString());
            else
                installId = msInstallId;

            PlayerPrefs.SetString("InstallId", installId);
            isNewInstallId = true;
        }

        msInstallId = installId;

        // This runs before StartSession, so the session report's gvh parameter already reflects
        // the blocks loaded from disk.
        GameVars.Init(msInstallId);

        StartSession();

        // Flushes the first-launch, version and install id preferences written above.
        PlayerPrefs.Save();
    }
    //-----

    private void OnApplicationFocus(bool focusState)
    {
        if (focusState)
        {
            // msLostFocusTime starts at 0, so early focus events do nothing and InitSession
            // provides the first session. Losing focus at 300 s and regaining it at 350 s gives 50
            // < 120, so no new session starts.
            if (Time.realtimeSinceStartup - msLostFocusTime >= ksMinTimeBetweenSessions)
                StartSession();
        }
        else
        {
            msLostFocusTime = Time.realtimeSinceStartup;
        }
    }

    //------

    private void StartSession()
    {
        // Session counters live only for one session, so every new session, including one after a
        // long unfocus, starts them empty.
        msSessionVars.Clear();

        ReportSession();
    }

    //---

    public static int GetSessionVar(string key, int defaultVal = 0)
    {
        int val;
        return (msSessionVars.TryGetValue(key, out val)) ? val : defaultVal;
    }

    public static void SetSessionVar(string key, int value)
    {
        msSessionVars[key] = value;
    }

    /// <summary>
    /// A missing key counts as 0 here, whatever default other callers use, so incrementing an unset
    /// key by 1 stores 1.
    /// </summary>
    public static void IncSessionVar(string key, int amount = 1)
    {
        SetSessionVar(key, GetSessionVar(key) + amount);
    }

    //---------

    private void ReportSession()
    {
        // In the editor, nothing is sent and no server reply updates GameVars.
        if (Application.isEditor)
            return;

        string versionName = msVersionName;
        if (versionName == null)
            versionName = "unknown";

        string sessionUrl = string.Format(
            "{0}?app={1}&id={2}&os={3}&v={4}",
            sessionReportingUrl,
            WWW.EscapeURL(ReportingAppId),
            WWW.EscapeURL(msInstallId),
            WWW.EscapeURL(OSNAME),
            WWW.EscapeURL(versionName)
        );

        // active store
        sessionUrl += string.Format("&store={0}", WWW.EscapeURL(ACTIVESTORE));

        // ifa
        bool isIFALimitedTrackingEnabled;
        string ifa = BundleVersionBindings.GetIFA(out isIFALimitedTrackingEnabled);
        if (ifa != null)
        {
            sessionUrl += string.Format("&ifa={0}", WWW.EscapeURL(ifa));
            if (isIFALimitedTrackingEnabled)
                sessionUrl += "&ifaLT=1";
        }

        // gv (previous) hash
        string gvh = GameVars.Hash;
        // Sends the comma-joined hashes of the stored blocks, so the server can answer with
        // references to blocks the client already holds.
        sessionUrl += string.Format("&gvh={0}", WWW.EscapeURL(gvh));

        msHasReportedSession = true;

        try
        {
            // Any exception thrown while starting the coroutine is swallowed, so a failed report
            // never stops session start.
            StartCoroutine(DoReporting(sessionUrl));
        }
        catch(Exception)
        {
        }
    }

    private static IEnumerator DoReporting(string url)
    {
        msReportingSession = true;

        WWW www = new WWW(url);
        yield return www;

        msReportingSession = false;

        // A failed request skips the reply, but RewardConstants still reloads from whatever
        // GameVars already holds.
        if (string.IsNullOrEmpty(www.error))
        {
            // handle server response
            HandleActionDictString(www.text);
        }

        RewardConstants.LoadFromGameVars();
    }
		
    //------

    private static void HandleActionDictString(string s)
    {
        // Malformed JSON is ignored, leaving GameVars unchanged.
        try
        {
            var actionDict = MiniJsonExtensions.hashtableFromJson(s);
            HandleActionDict(actionDict);
        }
        catch(Exception)
        {
            // ignored
        }
    }

    private static void HandleActionDict(IDictionary p)
    {
        if (p == null)
            return;

        try
        {
            if (p.Contains("gameVars"))
            {
                // A gameVars value that is not a string reaches Update as null, which returns
                // false without touching the stored blocks.
                GameVars.Update(p["gameVars"] as string);
            }
        }
        catch (Exception)
        {
            // ignored
        }
    }

    //---

    public static void AskForReview()
    {
    }

    //---

    private static MD5Managed md5 = new MD5Managed();

    public static string GetMD5Hash(byte[] textToHash)
    {
        // All hashing shares one static MD5 instance, and each byte becomes two lowercase hex
        // digits, so a 16-byte digest gives a 32-character string.
        byte[] result = md5.ComputeHash(textToHash);
        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < result.Length; i++)
        {
            sb.Append(result[i].ToString("x2"));
        }
        return sb.ToString();
    }

    public static string GetMD5Hash(string TextToHash)
    {
        return GetMD5Hash(Encoding.UTF8.GetBytes(TextToHash));
    }
}
