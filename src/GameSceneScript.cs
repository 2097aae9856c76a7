/*
 * Graph logic with no nodes: its hook methods are empty, so it subscribes to nothing and raises no
 * events. It keeps the same Update handling of the relay counter and breakpoint continuation as
 * GameEvents, and a CheckDebugBreak with the same pause-and-resume behaviour.
 */
using System;
using UnityEngine;

/// <summary>
/// GameSceneScript.cs
/// </summary>
[FriendlyName("Untitled", "")]
[NodePath("Graphs")]
[Serializable]
public class GameSceneScript : uScriptLogic
{
	private const int MaxRelayCallCount = 1000;
	private GameObject parentGameObject = null;
	private uScript_GUI thisScriptsOnGuiListener = null;
	private bool m_RegisteredForEvents = false;
	private delegate void ContinueExecution();
	private ContinueExecution m_ContinueExecution;
	private bool m_Breakpoint = false;
	private int relayCallCount = 0;

	#region Public Methods
								
	void SyncUnityHooks()
	{
		this.SyncEventListeners();
	}
	
	void RegisterForUnityHooks()
	{
		SyncEventListeners();
	}
	
	void SyncEventListeners()
	{
	}
	void UnregisterEventListeners()
	{
	}
	
	/// <summary>
	/// Only stores the owner; with no hooks there is nothing to register on it.
	/// </summary>
	public override void SetParent(GameObject g)
	{
		parentGameObject = g;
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
	
	/// <summary>
	/// The continuation is assigned only by CheckDebugBreak; without one, each frame runs the empty
	/// editor and listener updates.
	/// </summary>
	public void Update()
	{
		if(relayCallCount < MaxRelayCallCount)
		{
			relayCallCount = 0;
		}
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
	
	#endregion
	#region Private Methods
	
	private void UpdateEditorValues()
	{
	}
	
	/// <summary>
	/// Returns true to stop the caller: pauses the editor and saves method the first time a
	/// registered breakpoint for guid is hit, and clears the current breakpoint when the same guid
	/// is reached again on resume.
	/// </summary>
	private bool CheckDebugBreak(string guid, string name, ContinueExecution method)
	{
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
