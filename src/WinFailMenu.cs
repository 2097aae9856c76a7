/*
 * Shows one randomly picked win or fail object, plays a random matching clip through SoundManager
 * at winFailAudioVolume, and sets a random localized phrase. It also starts a coroutine that sets
 * the speech bubble's alpha to 1. The fields won, winIndex and failIndex remember which object is
 * showing, so Pause and Resume can stop and restart that object's Animator. Hide and
 * showRandomMenu both clear every object first.
 */
using UnityEngine;
using TMPro;
using System;
using System.Collections.Generic;

public class WinFailMenu: MonoBehaviour
{
	[Header("Win")]
	public List<GameObject> win;
	public List<AudioClip> audioClipWin;
	public List<AudioClip> preAudioWin;

	[Header("Fail")]
	public List<GameObject> fail;
	public List<AudioClip> audioClipFail;
	public List<AudioClip> preAudioFail;

	[Space(15)]
	public TextMeshProUGUI uiText;
	public CanvasGroup speechBubble;
	private int winIndex;
	private int failIndex;

	[Range(0f,1f)]
	public float preWinFailAudioVolume = 1.0f;
	[Range(0f,1f)]
	public float winFailAudioVolume = 1.0f;

	public float speechBubblePopupDelay = 0.2f;
	/// <summary>
	/// Starts true, so Pause or Resume called before any showRandomMenu act on win[0].
	/// </summary>
	private bool won = true;

	public void setText(string text)
	{
		uiText.text = text;
	}

	void deaktivateAll()
	{
		int i;

		for(i=0; i<win.Count; i++)
			win[i].SetActive(false);

		for(i=0; i<fail.Count; i++)
			fail[i].SetActive(false);

		// The bubble is hidden by alpha rather than deactivated, and showRandomMenu's coroutine
		// shows it again by setting alpha to 1.
		speechBubble.alpha = 0.0f;
	}

	public void Hide()
	{
		// A speech bubble still waiting to pop up stays hidden.
		StopAllCoroutines();
		deaktivateAll();
	}

	public void PlayPreWinFailSound(bool won)
	{
		if(won)
			SoundManager.Instance.PlaySound(preAudioWin[UnityEngine.Random.Range(0,preAudioWin.Count)], preWinFailAudioVolume);
		else
			SoundManager.Instance.PlaySound(preAudioFail[UnityEngine.Random.Range(0,preAudioFail.Count)], preWinFailAudioVolume);
	}

	public void showRandomMenu(bool wonLevel)
	{
		// Clears the previous result so that only the newly chosen object stays active.
		deaktivateAll();

		// Show win
		if(wonLevel)
		{
			won = true;
			uiText.text = Localize.GetRandomPhrase("WinLevel");
			winIndex = UnityEngine.Random.Range(0, win.Count);
			win[winIndex].SetActive(true);
			SoundManager.Instance.PlaySound( audioClipWin[UnityEngine.Random.Range(0, audioClipWin.Count)], winFailAudioVolume);
		}
		// Show fail
		else
		{
			won = false;
			uiText.text = Localize.GetRandomPhrase("LooseLevel");
			failIndex = UnityEngine.Random.Range(0, fail.Count);
			fail[failIndex].SetActive(true);
			SoundManager.Instance.PlaySound( audioClipFail[UnityEngine.Random.Range(0, audioClipFail.Count)], winFailAudioVolume);
		}

		// The coroutine runs on this component, so Hide's StopAllCoroutines can cancel it before
		// the alpha is set.
		StartCoroutine(CommonFunction.ExecuteCoroutine(()=>{ speechBubble.alpha = 1.0f; }, speechBubblePopupDelay));
	}
	
	public void Pause()
	{
		if(won)
		{
			// Only the shown object's Animator is frozen, and an object without an Animator is
			// skipped.
			Animator animator = win[winIndex].GetComponent<Animator>();
			if(animator != null)
				animator.speed = 0;
		}
		else
		{
			Animator animator = fail[failIndex].GetComponent<Animator>();
			if(animator != null)
				animator.speed = 0;
		}
	}

	public void Resume()
	{
		if(won)
		{
			// Speed 1 is normal playback, which undoes the 0 set by Pause.
			Animator animator = win[winIndex].GetComponent<Animator>();
			if(animator != null)
				animator.speed = 1;
		}
		else
		{
			Animator animator = fail[failIndex].GetComponent<Animator>();
			if(animator != null)
				animator.speed = 1;
		}
	}

	
    // Use this for initialization
    void Start ()
    {

	}
    
    // Update is called once per frame
    void Update ()
    {
	
	}
}
