/*
 * Progress grows by one eye frame every timeForFrame seconds, and each touch lowers it by one. The
 * clamped value selects the eye sprite and sets two audio volumes.
 */
using DG.Tweening;
using UnityEngine;

public class Eyes : MonoBehaviour 
{
	public float whiteNoiseVolume = 1.0f;
	public float blaNoiseMinVolume = 0.1f;

	public AudioSource whiteNoise;
	public AudioSource blaNoise;
	public float whiteNoiseThreshold;

	public int maxFrameToWin = 2;

	public Sprite[] eyeFrames;
	public float timeForFrame;

	private float mProgress;
	private float mMaxProgress;

	void Start()
	{
		mProgress = 0;

		mMaxProgress = eyeFrames.Length;
	}
	
	// Update is called once per frame
	void Update () 
	{
		mProgress += Time.deltaTime/timeForFrame;

		if (InputHandler.GetTouchDown())
		{
			mProgress -=1;
		}

		UpdateProgress();
	}

	void UpdateProgress()
	{
		if (mProgress < 0) mProgress = 0;
		if (mProgress > mMaxProgress) mProgress = mMaxProgress;

		float lProgress = (mProgress / mMaxProgress);

		// White noise stays silent until the threshold, then rises linearly; for example,
		// threshold 0.5 at progress 0.75 gives half of whiteNoiseVolume.
		whiteNoise.volume = Mathf.Max(((lProgress-whiteNoiseThreshold)/(1-whiteNoiseThreshold)) * whiteNoiseVolume, 0);
		blaNoise.volume = Mathf.Max(1-lProgress, blaNoiseMinVolume);

		var lTargeFrame = (int)mProgress;
		if (lTargeFrame >= eyeFrames.Length)
		{
			lTargeFrame = eyeFrames.Length - 1;
		}

		GetComponent<SpriteRenderer>().sprite = eyeFrames[lTargeFrame];
    } 
}
