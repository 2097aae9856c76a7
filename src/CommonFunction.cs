using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class CommonFunction  {

	/// <summary>
	/// The list must not be empty. Between the two ends it needs at least two colours. For example,
	/// with 3 colours and progress 0.75, indexLocation is 1.5, so the result is halfway from
	/// colors[1] to colors[2].
	/// </summary>
	public static Color LerpBetweenColors( List<Color> colors , float progress) {
		if ( progress <= 0.0f) {
			return colors[0];
		} else if ( progress >= 1.0f) {
			return colors[colors.Count-1];
		}

		// search index
		float indexLocation = (colors.Count - 1) * progress;

		int lowerIndex = (int) indexLocation; //get the lower index extacted by integer-truncation
		float lerpProgress = indexLocation - (int) indexLocation; //get the difference to get the ersired float part

		return Color.Lerp(colors[lowerIndex], colors[lowerIndex+1], lerpProgress);
	}

	

	/// <summary>
	/// With timeScale true the wait uses scaled time, so it stalls while Time.timeScale is 0. With
	/// false it counts real seconds.
	/// </summary>
	public static IEnumerator ExecuteCoroutine( System.Action action, float delay = 0.0f, bool timeScale = true )
	{

		if( timeScale )
			yield return new WaitForSeconds(delay);
		else
			yield return WaitForRealSeconds(timeScale ? delay * Time.timeScale : delay);
		action();
	}

	/// <summary>
	/// Gives the longest clip whose name equals stateName, or 0 if none match, in the animator's
	/// own time: scaled for Normal update mode, as a WaitForSeconds counts it.
	/// </summary>
	public static float getAnimationLength( AnimationProperties animationProperty ) {
		float lenth = 0.0f;

		RuntimeAnimatorController animController = animationProperty.animator.runtimeAnimatorController;
		for (int i = 0; i < animController.animationClips.Length; i++) {
			if(animController.animationClips[i].name == animationProperty.stateName ) {
				if( lenth < animController.animationClips[i].length ) {
				 	lenth = animController.animationClips[i].length;
				}
			} 
		}

		if (animationProperty.animator.updateMode == AnimatorUpdateMode.Normal)
			return lenth;
		else
			return lenth;
	}


	/// <summary>
	/// Gives the longest matching clip across all entries.
	/// </summary>
	public static float getAnimationLength( List<AnimationProperties> animationProperty, bool timeScale = true ) {
		float lenth = 0.0f;

		for (int y = 0; y < animationProperty.Count; y++) {
			RuntimeAnimatorController animController = animationProperty[y].animator.runtimeAnimatorController;
			for (int i = 0; i < animController.animationClips.Length; i++) {
				if(animController.animationClips[i].name == animationProperty[y].stateName ) {
					if( lenth < animController.animationClips[i].length ) {
						lenth = animController.animationClips[i].length;
					}
				} 
			}
		}

		if (timeScale)
			return lenth * Time.timeScale;
		else
			return lenth;
	}


	/// <summary>
	/// Checked once per frame, so it ends on the first frame at or after the delay. A delay of 0 or
	/// less ends without waiting.
	/// </summary>
	public static IEnumerator WaitForRealSeconds(float delay)
	{
		float start = Time.realtimeSinceStartup;
		while (Time.realtimeSinceStartup < start + delay)
		{
			yield return null;
		}
	}
	

	/* play animations and if finished perform action (disable parent is true if you don't need it anymore,delay is used to check what should be executed first)*/
	///disableAfterwards bool is used if you want to show the animation again afterwards; otherwise it won't animte again 
	//in the most cases it's enough to use the disable at first and set it to False afterwards so there would'nt appear something odd on the screen
	public static IEnumerator PlayAnimationsAndTriggerAction( GameObject animationParent , List<AnimationProperties> animationProperty, System.Action action, bool disableAfterwards = true, 
	                                                         float delay = 0.0f, bool deaktivateAnimatorsAfterwards =false ) {
		// The parent is switched on first so the child animators are active when Play is called.
		animationParent.SetActive ( true );
		
		
		float maxLength = 0.0f;
		for (int i=0; i < animationProperty.Count; i++) {
			animationProperty[i].animator.gameObject.SetActive(true);
			animationProperty[i].animator.enabled = true;
			animationProperty[i].animator.Play(animationProperty[i].stateName);
			//search for animation clip of statename and take the longest one
			
			float length = getAnimationLength(animationProperty[i]);
			if(maxLength < length) {
				maxLength = length;
			}
		}
		
		
		
		// A negative delay fires the action that many seconds before the longest animation ends.
		// It then waits out the rest, so the parent still turns off at the end. For example,
		// length 2 and delay -0.5 run the action at 1.5 and turn the parent off at 2.0.
		if (delay < 0.0f) {
			float negativDelay = maxLength + delay;

			if(negativDelay > 0.0f ) {
				yield return new WaitForSeconds(negativDelay);
				action();
				yield return new WaitForSeconds(-delay);
			} else {
				// If the delay is at least as long as the animation, the action runs at once and
				// nothing waits.
				action();
			}

		} else
		{
			yield return new WaitForSeconds(maxLength + delay);
			action();
		}
		
		if(deaktivateAnimatorsAfterwards) {
			for (int i=0; i<animationProperty.Count; i++) {
				animationProperty[i].animator.enabled = false;
			}
		}
		
	if (disableAfterwards)
			animationParent.SetActive ( false );
	}



	public static void ActivateAndSetToStart(List<AnimationProperties> animationProperty){

		for (int i = 0; i < animationProperty.Count; i++) {
			animationProperty[i].animator.gameObject.SetActive(true);
			animationProperty[i].animator.enabled = true;
			animationProperty[i].animator.SetTime(0);
		}
	}

	public static void PlayAnimations( List<AnimationProperties> animationProperty) {


		for (int i = 0; i < animationProperty.Count; i++) {
			animationProperty[i].animator.gameObject.SetActive(true);
			animationProperty[i].animator.enabled = true;
			animationProperty[i].animator.Play(animationProperty[i].stateName);
		}
	}

	public static IEnumerator PlayAnimations( List<AnimationProperties> animationProperty, System.Action action, 
	                                         float preDelay = 0.0f ,float delay = 0.0f, bool deactivateAfter = false) {
		// Skipped at 0 so that no frame is spent waiting.
		if (preDelay!= 0.0f) {
			yield return new WaitForSeconds(preDelay);
		} 

		float maxLength = 0.0f;
		for (int i=0; i < animationProperty.Count; i++) {
			animationProperty[i].animator.gameObject.SetActive(true);
			animationProperty[i].animator.enabled = true;
			animationProperty[i].animator.Play(animationProperty[i].stateName);
			//search for animation clip of statename and take the longest one
			
			float length = getAnimationLength(animationProperty[i]);
			if(maxLength < length) {
				maxLength = length;
			}
		}

		yield return new WaitForSeconds(maxLength + delay);

		// Animators are turned off before the action runs, so the action can turn them back on.
		if (deactivateAfter) {
			for (int i = 0; i < animationProperty.Count; i++) {
				animationProperty[i].animator.enabled = false;
			}
		}

		action();
	}


	public static string Log( string text )
	{
		// In release builds this returns an empty string. Nothing is printed here.
		if( Debug.isDebugBuild )
			return Time.time + ": " + text;
		return string.Empty;
	}
	public static string Log ( string text, Colors color )
	{
		if( Debug.isDebugBuild )
			return Time.time + ": " + text;
		return string.Empty;
	}
}
