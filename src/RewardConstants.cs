/*
 * Keeps the reward pacing value, loaded from PlayerPrefs and replaced from the rv object in
 * GameVars when it has a pacing key, which also saves it.
 */
using System.Collections;
using UnityEngine;

public class RewardConstants
{
	/// <summary>
	/// 300 until a load replaces it; stored as a float in PlayerPrefs.
	/// </summary>
	public static double rewardPacing = 300;
	
	public static void LoadConstants()
	{
		rewardPacing = PlayerPrefs.GetFloat("rewardPacing", (float)rewardPacing);
	}
	
	public static void SaveConstants()
	{
		PlayerPrefs.SetFloat( "rewardPacing", (float) rewardPacing );
	}
	
	public static void LoadFromGameVars ()
	{
		Hashtable values = GameVars.GetObject("rv") as Hashtable;
		if (null != values && values.HasAllKeys(new string[] { "pacing" })) {
			rewardPacing = values.GetFloat("pacing", (float) rewardPacing);
			
			SaveConstants();
		}
	}
}
