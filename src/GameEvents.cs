/*
 * Bridges a uScript_GameLevelEvents component on the owning GameObject to four graph outputs. Its
 * TouchDown, TimeOver, Tick and LevelStart events each run an Instance_ handler, then a Relay_*_3
 * step, then a Relay_Connection_* step that raises On_Touch_Down, Time_Over, On_Update or
 * Level_Start. SetParent must run first so the owner is known; OnEnable then subscribes and
 * OnDisable unsubscribes. Each relay step can stop at an editor breakpoint through
 * CheckDebugBreak, which stores the step so Update can resume it on a later frame. relayCallCount,
 * shared by the Relay_Connection steps, caps how many of them can run before the counter is
 * cleared.
 */
using System;
using UnityEngine;

/// <summary>
/// GameEvents.cs
/// </summary>
[FriendlyName("Game Events", "")]
[NodePath("Graphs")]
[Serializable]
public class GameEvents : uScriptLogic
{
	/// <summary>
	/// Upper bound on relayCallCount; a Relay_Connection step that finds the counter at or above it
	/// logs an error instead of raising its event.
	/// </summary>
	private const int MaxRelayCallCount = 1000;
	/// <summary>
	/// Set by SetParent; SyncUnityHooks copies it into owner_Connection_1 when that field is still
	/// empty.
	/// </summary>
	private GameObject parentGameObject = null;
	private uScript_GUI thisScriptsOnGuiListener = null;
	/// <summary>
	/// True after OnEnable or Start has run and false after OnDisable; it keeps Start from
	/// subscribing a second time after OnEnable has already done so.
	/// </summary>
	private bool m_RegisteredForEvents = false;
	private delegate void ContinueExecution();
	/// <summary>
	/// Relay step saved by CheckDebugBreak when it pauses at a breakpoint; Update takes it, clears
	/// the field and calls it to resume.
	/// </summary>
	private ContinueExecution m_ContinueExecution;
	/// <summary>
	/// While true, CheckDebugBreak returns true at once, so no relay step runs until Update clears
	/// it.
	/// </summary>
	private bool m_Breakpoint = false;
	/// <summary>
	/// Counts Relay_Connection calls; each one post-increments it, and Update and each Instance_
	/// handler set it back to zero while it is below the limit.
	/// </summary>
	private int relayCallCount = 0;

	/// <summary>
	/// GameObject whose uScript_GameLevelEvents component receives the subscriptions; SetParent
	/// makes it the same object as parentGameObject.
	/// </summary>
	private GameObject owner_Connection_1 = null;

	public delegate void uScriptEventHandler(object sender, LogicEventArgs args);

	/// <summary>
	/// Carries no data; each raised event gets a new empty instance.
	/// </summary>
	public class LogicEventArgs : EventArgs
	{
		public LogicEventArgs()
		{
		}
	}

	[FriendlyName("Level Start")]
	public event uScriptEventHandler Level_Start;
	[FriendlyName("On Update")]
	public event uScriptEventHandler On_Update;
	[FriendlyName("On Touch Down")]
	public event uScriptEventHandler On_Touch_Down;
	[FriendlyName("Time Over")]
	public event uScriptEventHandler Time_Over;

	#region Public Methods
								
	/// <summary>
	/// Subscribes only if no owner is stored or OnEnable has not registered yet; with Unity's
	/// Awake, OnEnable, Start order the flag is already true here, so the four handlers are not
	/// added twice.
	/// </summary>
	void SyncUnityHooks()
	{
		this.SyncEventListeners();
		if(null == this.owner_Connection_1 || m_RegisteredForEvents == false)
		{
			this.owner_Connection_1 = parentGameObject;
			if(null != this.owner_Connection_1)
			{
				// Adds the component when it is absent, so the owner has a source for the four
				// events.
				uScript_GameLevelEvents component = this.owner_Connection_1.GetComponent<uScript_GameLevelEvents>();
				if (null == component)
				{
					component = this.owner_Connection_1.AddComponent<uScript_GameLevelEvents>();
				}
				if (null != component)
				{
					component.TouchDown += new uScript_GameLevelEvents.uScriptEventHandler(this.Instance_TouchDown_3);
					component.TimeOver += new uScript_GameLevelEvents.uScriptEventHandler(this.Instance_TimeOver_3);
					component.Tick += new uScript_GameLevelEvents.uScriptEventHandler(this.Instance_Tick_3);
					component.LevelStart += new uScript_GameLevelEvents.uScriptEventHandler(this.Instance_LevelStart_3);
				}
			}
		}
	}
	
	void RegisterForUnityHooks()
	{
		SyncEventListeners();
		// Skips when already registered; owner_Connection_1 has to be set by SetParent before this
		// runs, or nothing is subscribed.
		if (m_RegisteredForEvents == false && null != this.owner_Connection_1)
		{
			uScript_GameLevelEvents component = this.owner_Connection_1.GetComponent<uScript_GameLevelEvents>();
			if (null == component)
			{
				component = this.owner_Connection_1.AddComponent<uScript_GameLevelEvents>();
			}
			if (null != component)
			{
				component.TouchDown += new uScript_GameLevelEvents.uScriptEventHandler(this.Instance_TouchDown_3);
				component.TimeOver += new uScript_GameLevelEvents.uScriptEventHandler(this.Instance_TimeOver_3);
				component.Tick += new uScript_GameLevelEvents.uScriptEventHandler(this.Instance_Tick_3);
				component.LevelStart += new uScript_GameLevelEvents.uScriptEventHandler(this.Instance_LevelStart_3);
			}
		}
	}
	
	void SyncEventListeners()
	{
	}
	void UnregisterEventListeners()
	{
		if (null != this.owner_Connection_1)
		{
			uScript_GameLevelEvents component = this.owner_Connection_1.GetComponent<uScript_GameLevelEvents>();
			if (null != component)
			{
				// Removing a newly created delegate works because delegates built from the same
				// target and method compare equal, so the handlers added on enable are taken off.
				component.TouchDown -= new uScript_GameLevelEvents.uScriptEventHandler(this.Instance_TouchDown_3);
				component.TimeOver -= new uScript_GameLevelEvents.uScriptEventHandler(this.Instance_TimeOver_3);
				component.Tick -= new uScript_GameLevelEvents.uScriptEventHandler(this.Instance_Tick_3);
				component.LevelStart -= new uScript_GameLevelEvents.uScriptEventHandler(this.Instance_LevelStart_3);
			}
		}
	}
	
	/// <summary>
	/// Stores the owner in both fields, so the OnEnable registration that follows finds it.
	/// </summary>
	public override void SetParent(GameObject g)
	{
		parentGameObject = g;
		this.owner_Connection_1 = parentGameObject;
	}
	
	#endregion
	#region Event Handlers
	
	
	
	public void Awake()
	{
	}
	
	public void Start()
	{
		this.SyncUnityHooks();
		m_RegisteredForEvents = true;
	}
	
	public void OnEnable()
	{
		RegisterForUnityHooks();
		m_RegisteredForEvents = true;
	}
	
	public void OnDisable()
	{
		UnregisterEventListeners();
		m_RegisteredForEvents = false;
	}
	
	public void Update()
	{
		// Clears the counter each frame while it is below the limit, so the cap counts relay calls
		// since the last frame or incoming event.
		if(relayCallCount < MaxRelayCallCount)
		{
			relayCallCount = 0;
		}
		// A stored continuation replaces the usual per-frame work; the field and m_Breakpoint are
		// cleared before the call so the resumed step can pass CheckDebugBreak or pause again and
		// store a new continuation.
		if (null != m_ContinueExecution)
		{
			ContinueExecution executionMethod = m_ContinueExecution;
			m_ContinueExecution = null;
			m_Breakpoint = false;
			executionMethod();
		}
		else
		{
			this.UpdateEditorValues();
			this.SyncEventListeners();
		}
	}
	
	public void OnDestroy()
	{
	}
	
	/// <summary>
	/// This function is a handler for the event that's triggered when the listener fires.
	/// </summary>
	private void Instance_TouchDown_3(System.Object o, System.EventArgs e)
	{
		// Same counter reset as in Update, done for each incoming event before relaying; the
		// TimeOver, Tick and LevelStart handlers follow the same pattern.
		if(relayCallCount < MaxRelayCallCount)
		{
			relayCallCount = 0;
		}
		this.Relay_TouchDown_3();
	}
	
	/// <summary>
	/// This function is a handler for the event that's triggered when the listener fires.
	/// </summary>
	private void Instance_TimeOver_3(System.Object o, System.EventArgs e)
	{
		if(relayCallCount < MaxRelayCallCount)
		{
			relayCallCount = 0;
		}
		this.Relay_TimeOver_3();
	}
	
	/// <summary>
	/// This function is a handler for the event that's triggered when the listener fires.
	/// </summary>
	private void Instance_Tick_3(System.Object o, System.EventArgs e)
	{
		if(relayCallCount < MaxRelayCallCount)
		{
			relayCallCount = 0;
		}
		this.Relay_Tick_3();
	}
	
	/// <summary>
	/// This function is a handler for the event that's triggered when the listener fires.
	/// </summary>
	private void Instance_LevelStart_3(System.Object o, System.EventArgs e)
	{
		if(relayCallCount < MaxRelayCallCount)
		{
			relayCallCount = 0;
		}
		this.Relay_LevelStart_3();
	}
	
	private void Relay_Connection_0()
	{
		// Post-increment: with the counter at 999 this call runs and leaves it at 1000; the next
		// call finds 1000 and logs the loop error instead.
		if(this.relayCallCount++ < MaxRelayCallCount)
		{
			// On a pause this method is saved as the continuation, so resuming re-enters here and
			// the breakpoint check lets it pass the second time.
			if (CheckDebugBreak("54301b37-91df-494f-b9fe-cee0062a03ff", string.Empty, new ContinueExecution(this.Relay_Connection_0)))
			{
				return;
			}
			// Raising is skipped when no graph node listens to Time Over.
			if (null != Time_Over)
			{
				LogicEventArgs args = new LogicEventArgs();
				Time_Over(this, args);
			}
		}
		else
		{
			uScriptDebug.Log("Possible infinite loop detected in uScript GameEvents.uscript at Time Over.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
		}
	}
	
	private void Relay_Connection_2()
	{
		if(this.relayCallCount++ < MaxRelayCallCount)
		{
			if (CheckDebugBreak("3efa0057-157c-4882-8cd0-bca6087c9592", string.Empty, new ContinueExecution(this.Relay_Connection_2)))
			{
				return;
			}
			if (null != On_Touch_Down)
			{
				LogicEventArgs args = new LogicEventArgs();
				On_Touch_Down(this, args);
			}
		}
		else
		{
			uScriptDebug.Log("Possible infinite loop detected in uScript GameEvents.uscript at On Touch Down.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
		}
	}
	
	private void Relay_TouchDown_3()
	{
		// The four Relay_*_3 steps share one breakpoint identifier, so a breakpoint on that event
		// node pauses on any of its four events.
		if (CheckDebugBreak("bbf5a59b-cfbc-4448-87e3-1b9824e3302a", "InternalGameEventHandler", new ContinueExecution(this.Relay_TouchDown_3)))
		{
			return;
		}
		this.Relay_Connection_2();
	}
	
	private void Relay_TimeOver_3()
	{
		if (CheckDebugBreak("bbf5a59b-cfbc-4448-87e3-1b9824e3302a", "InternalGameEventHandler", new ContinueExecution(this.Relay_TimeOver_3)))
		{
			return;
		}
		this.Relay_Connection_0();
	}
	
	private void Relay_Tick_3()
	{
		if (CheckDebugBreak("bbf5a59b-cfbc-4448-87e3-1b9824e3302a", "InternalGameEventHandler", new ContinueExecution(this.Relay_Tick_3)))
		{
			return;
		}
		this.Relay_Connection_4();
	}
	
	private void Relay_LevelStart_3()
	{
		if (CheckDebugBreak("bbf5a59b-cfbc-4448-87e3-1b9824e3302a", "InternalGameEventHandler", new ContinueExecution(this.Relay_LevelStart_3)))
		{
			return;
		}
		this.Relay_Connection_5();
	}
	
	private void Relay_Connection_4()
	{
		if(this.relayCallCount++ < MaxRelayCallCount)
		{
			if (CheckDebugBreak("cfadbb65-a14e-4c87-83d2-a072ae6d9471", string.Empty, new ContinueExecution(this.Relay_Connection_4)))
			{
				return;
			}
			if (null != On_Update)
			{
				LogicEventArgs args = new LogicEventArgs();
				On_Update(this, args);
			}
		}
		else
		{
			uScriptDebug.Log("Possible infinite loop detected in uScript GameEvents.uscript at On Update.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
		}
	}
	
	private void Relay_Connection_5()
	{
		if(this.relayCallCount++ < MaxRelayCallCount)
		{
			if (CheckDebugBreak("8ce83475-70bd-42d1-92fa-4f31564ff08a", string.Empty, new ContinueExecution(this.Relay_Connection_5)))
			{
				return;
			}
			if (null != Level_Start)
			{
				LogicEventArgs args = new LogicEventArgs();
				Level_Start(this, args);
			}
		}
		else
		{
			uScriptDebug.Log("Possible infinite loop detected in uScript GameEvents.uscript at Level Start.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
		}
	}
	
	#endregion
	#region Private Methods
	
	private void UpdateEditorValues()
	{
	}
	
	/// <summary>
	/// Returns true when the caller must stop. Trace: a breakpoint exists for guid and
	/// CurrentBreakpoint holds another value, so guid is stored, the editor is paused, method is
	/// saved and true is returned; when Update later calls method, CurrentBreakpoint equals guid,
	/// so it is cleared and false lets the step run.
	/// </summary>
	private bool CheckDebugBreak(string guid, string name, ContinueExecution method)
	{
		// While paused, other relay steps also stop here; they are not saved, and only the first
		// step's continuation is resumed.
		if (m_Breakpoint)
		{
			return true;
		}
		if (uScript_MasterComponent.FindBreakpoint(guid))
		{
			if (uScript_MasterComponent.LatestMasterComponent.CurrentBreakpoint == guid)
			{
				uScript_MasterComponent.LatestMasterComponent.CurrentBreakpoint = string.Empty;
			}
			else
			{
				uScript_MasterComponent.LatestMasterComponent.CurrentBreakpoint = guid;
				UpdateEditorValues();
				Debug.Log("uScript BREAK Node:" + name + " ((Time: " + Time.time + "");
				Debug.Break();
				m_ContinueExecution = new ContinueExecution(method);
				m_Breakpoint = true;
				return true;
			}
		}
		return false;
	}
	
	#endregion
}
