/*
 * Event source used by the GameEvents graph, kept on a GameObject with a Level component that it
 * registers itself on in Awake. On enable a coroutine waits at least one frame, and longer while
 * Time.timeScale is zero, then raises LevelStart. Only after that does ReceiveTick raise Tick and,
 * when touch input is allowed, TouchDown.
 */
using System;
using System.Collections;
using UnityEngine;

[FriendlyName("InternalGameEventHandler")]
[NodeComponentType(typeof (Level))]
public class uScript_GameLevelEvents : uScriptEvent
{
  public delegate void uScriptEventHandler(object sender, System.EventArgs args);

  public event uScript_GameLevelEvents.uScriptEventHandler TouchDown;
  public event uScript_GameLevelEvents.uScriptEventHandler TimeOver;
  public event uScript_GameLevelEvents.uScriptEventHandler Tick;
  public event uScript_GameLevelEvents.uScriptEventHandler LevelStart;

	public void BlockTouchHandling(float duration)
	{
		// Block times add up: two calls of 0.5 block touches for 1 second of ticked time.
		mTouchHandlingBlockTime += duration;
	}

    private void Awake()
    {
		mLevel = GetComponent<Level>();
		mLevel.gameLevelEvents = this;
    }

    private void OnEnable()
    {
        StartCoroutine(StartLevel());
    }

  private IEnumerator StartLevel()
  {
    do
    {
      yield return null;
    }
    while (Time.timeScale == 0f);

    // mStarted is set only when LevelStart had a listener at this moment; with none, ReceiveTick
    // never raises anything.
    if (this.LevelStart != null)
    {
      this.LevelStart(this, new EventArgs());
      mStarted = true;
    }
  }

  public void ReceiveTick(bool touchActive = true)
  {
    if (mStarted)
    {
        if (Level.Active == null || !Level.Active.Playing)
        {
          return;
        }

		// The block counts down by frame time only on ticks while the level plays, then is clamped
		// at zero.
		mTouchHandlingBlockTime -= Time.deltaTime;

		if (mTouchHandlingBlockTime < 0.0f)
		{
			mTouchHandlingBlockTime = 0f;
		}

      if (Tick != null)
      {
        Tick(this, new EventArgs());
      }

	  // TouchDown needs all of: the caller allows touch, handling is active, no block time left,
	  // the level's action key pressed, and a listener.
	  if (touchActive && isTouchHandlingActive && mTouchHandlingBlockTime <= 0.0f && InputHandler.GetActionKeyDown(mLevel.actionKey) && TouchDown != null)
      {
        TouchDown(this, new EventArgs());
      }
    }
  }
  
  private void OnTimeOver()
  {
    if (this.TimeOver != null)
    {
      this.TimeOver(this, new EventArgs());
    }
  }

	private bool mStarted;

  	private Level mLevel;

	private float mTouchHandlingBlockTime;

	public bool isTouchHandlingActive = true;
}
