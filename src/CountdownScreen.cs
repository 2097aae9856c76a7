/*
 * When enabled, waits in unscaled real time for the longest countdown clip, then hides itself and
 * resumes the game; disabling cancels the wait.
 */
using UnityEngine;


public class CountdownScreen : MonoBehaviour
{
	void OnEnable()
	{

		StartCoroutine(CommonFunction.ExecuteCoroutine(() => {
			Debug.Log("Countdown Finished");
			gameObject.SetActive(false);
			Game.Instance.ResumeGameAfterCountdown();
		
		}, CommonFunction.getAnimationLength(Game.Instance.countdownAnimations,false), false));
	
	
	}

	void OnDisable()
	{
		StopAllCoroutines();
	}
}
