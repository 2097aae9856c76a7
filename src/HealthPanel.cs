/*
 * Animates the loss of a heart. HeartCountChangedCoroutine pauses the win/fail menu and fades in
 * the darken layer. In the swipe-possible or disabled states it then moves the heart child at
 * index numLifes to position (0, 0), scales it up, plays its plop animation and sound, and
 * restores the layout before hiding the heart. The darken layer fades out unless the caller asks
 * to keep it, and the menu resumes. StopHeartAnimation rewinds the last animated heart's plop
 * state and re-enables the grid layout.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using DG.Tweening;

public class HealthPanel : MonoBehaviour
{
    [Header("Hearts")]
    public GameObject hearts;

	public string heartPloppAnimation;
	public AudioClip heartPloppSound;
	public Ease movingFunction;
	public Ease scalingFunction;

	public float animationTime = 2.5f;
	public float resumeDelay = 1.5f;

    [Header("DarkenLayer")]
	public Color darkenLayerTint = new Color(0.0f, 0.0f, 0.0f);

	public float heartPloppAdjust = 0.5f;

	[Header("Hearts - Move")]
	public float heartMovingTime = 0.5f;

	[Header("Hearts - Scale")]
	public float heartScalingTime = 0.5f;
	public float normalScale = 2;
	public float scaleEnd = 5;

	Transform mActualAnimationHeart;

    public IEnumerator HeartCountChangedCoroutine (int numLifes, bool dontDisableDarkenLayer = false)
	{
		// A negative count skips everything, including the pause, and numLifes must be a valid
		// child index of hearts.
		if(numLifes >= 0)
		{
			Game.Instance.winFailMenu.Pause();
			yield return Game.Instance.ShowDarkenLayerCoroutine(darkenLayerTint, Game.Instance.darkenLayerBlendTime, Game.Instance.darkenLayerBlendIntensity);

			// In other swipe states only the pause, the darkening and the resume happen, without any
			// heart animation.
			if(Game.Instance.swipeState == Game.SwipeState.SWIPEPOSSIBLE || Game.Instance.swipeState == Game.SwipeState.DISABLED)
			{
				Transform child = hearts.transform.GetChild(numLifes);
				mActualAnimationHeart = child;
				AnimationProperties animationProperties = new AnimationProperties (child.GetComponent<Animator> (), heartPloppAnimation);
			
				float ploppAnimationLength = CommonFunction.getAnimationLength(animationProperties);

				// Time left before the plop: with animationTime 2.5 and a 1.0 second plop, the
				// coroutine waits 1.5 seconds and schedules the sound at 1.5 minus
				// heartPloppAdjust, which is 1.0 seconds.
				float animTime = animationTime - ploppAnimationLength;

				// Disabling the grid layout stops it from repositioning the heart while it is
				// tweened, and it is re-enabled after the plop.
				hearts.GetComponent<GridLayoutGroup>().enabled = false;

				child.gameObject.transform.GetComponent<RectTransform>().DOMove(new Vector2(0, 0), heartMovingTime).SetEase(movingFunction);
				child.gameObject.transform.GetComponent<RectTransform>().DOScale(new Vector3(scaleEnd,scaleEnd,scaleEnd), heartScalingTime).SetEase(scalingFunction);

				StartCoroutine(CommonFunction.ExecuteCoroutine( delegate {
						SoundManager.Instance.PlaySound(heartPloppSound, 1, 1);
				}, animTime - heartPloppAdjust, true));

				yield return new WaitForSeconds(animTime);

				float heartPloppAnimationTime = CommonFunction.getAnimationLength(animationProperties);

				child.gameObject.SetActive(true);
				animationProperties.animator.gameObject.SetActive(true);

				animationProperties.animator.enabled = true;
				animationProperties.animator.Play(animationProperties.stateName);

				yield return new WaitForSeconds(heartPloppAnimationTime);

				// Scale goes back to normalScale before the grid is re-enabled, so the hidden
				// heart keeps its regular size in the layout.
				child.transform.localScale = new Vector3(normalScale,normalScale,normalScale);

				hearts.GetComponent<GridLayoutGroup>().enabled = true;
				child.gameObject.SetActive(false);
			}

			if(!dontDisableDarkenLayer)
			{
				yield return Game.Instance.HideDarkenLayerCoroutine(Game.Instance.darkenLayerBlendTime);
			}

			Game.Instance.winFailMenu.Resume();
		}
    }

	public void StopHeartAnimation(){
		if(mActualAnimationHeart != null)
		{
			mActualAnimationHeart.GetComponent<Animator>().Play(heartPloppAnimation, -1, 0);
		}
		hearts.GetComponent<GridLayoutGroup>().enabled = true;
	}
}
