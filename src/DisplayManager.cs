/*
 * Controls whether the device screen may dim, using static state and a persistent component that
 * is created when first needed. Setting DisplayTimeout to NeverSleep blocks sleep at once. Setting
 * it to Default hands control back to the system setting, but only after ten seconds of real time,
 * which Update checks each frame.
 */
using UnityEngine;

public class DisplayManager : MonoBehaviour 
{
	public enum AllowSleep
	{
		NotSet,
		Default,
		NeverSleep,
	}

	private static AllowSleep msAllowSleep = AllowSleep.NotSet;
	private static DisplayManager msInstance = null;

	private static float ksMinKeepAwake = 10.0f;
	private static float msAllowSleepTime = 0.0f;

	public static AllowSleep DisplayTimeout 
	{
		get
		{
			return msAllowSleep;
		}
		set
		{
			if (msAllowSleep == value)
			{
				return;
			}

			if (msInstance == null)
			{
				GameObject lObj = new GameObject("DisplayManager");
				lObj.AddComponent<DisplayManager>();
			}

			if (value == AllowSleep.Default)
			{
				msAllowSleepTime = Time.realtimeSinceStartup;
			}
			else if (value == AllowSleep.NeverSleep)
			{
				Screen.sleepTimeout = SleepTimeout.NeverSleep;
			}

			msAllowSleep = value;
		}
	}

	void Awake()
	{
		msInstance = this;

		DontDestroyOnLoad(this);
	}

	void Update()
	{
		// Only the instance last recorded in Awake applies the timeout, so any duplicates stay
		// idle.
		if (msInstance != this)
		{
			return;
		}

		if (msAllowSleep == AllowSleep.Default)
		{
			if (Time.realtimeSinceStartup > msAllowSleepTime + ksMinKeepAwake)
			{
				Screen.sleepTimeout = SleepTimeout.SystemSetting;
			}
		}
		else if (msAllowSleep == AllowSleep.NeverSleep)
		{
			Screen.sleepTimeout = SleepTimeout.NeverSleep;
		}
	}
}
