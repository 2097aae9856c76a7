/*
 * Unity component that hosts a GameEvents graph, gives it this GameObject as parent in Awake, and
 * forwards its Start, OnEnable, OnDisable, Update and OnDestroy calls to it.
 */
using System;
using UnityEngine;

/// <summary>
/// GameEvents_Component.cs
/// </summary>
[AddComponentMenu("uScript/Graphs/GameEvents")]
public class GameEvents_Component : uScriptCode
{
	public GameEvents ExposedVariables = new GameEvents();
	private void Awake()
	{
		useGUILayout = false;
		ExposedVariables.Awake();
		// Must happen in Awake, before Unity calls OnEnable, because registration needs the owner.
		ExposedVariables.SetParent(gameObject);
		// On a runtime version mismatch the error is logged, the graph is dropped and the editor
		// paused.
		if (uScript_MasterComponent.Version != "1.CMR")
		{
			uScriptDebug.Log("The generated code is not compatible with your current uScript Runtime " + uScript_MasterComponent.Version, uScriptDebug.Type.Error);
			ExposedVariables = null;
			Debug.Break();
		}
	}
	
	void Start()
	{
		ExposedVariables.Start();
	}
	
	void OnEnable()
	{
		ExposedVariables.OnEnable();
	}
	
	void OnDisable()
	{
		ExposedVariables.OnDisable();
	}
	
	
	void Update()
	{
		ExposedVariables.Update();
	}
	
	void OnDestroy()
	{
		ExposedVariables.OnDestroy();
	}
	
}
