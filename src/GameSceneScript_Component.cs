/*
 * Unity component that hosts a GameSceneScript graph, passes it this GameObject in Awake and
 * forwards each Unity lifecycle call to it.
 */
using System;
using UnityEngine;

/// <summary>
/// GameSceneScript_Component.cs
/// </summary>
[AddComponentMenu("uScript/Graphs/GameSceneScript")]
public class GameSceneScript_Component : uScriptCode
{
	public GameSceneScript ExposedVariables = new GameSceneScript();
	private void Awake()
	{
		useGUILayout = false;
		ExposedVariables.Awake();
		ExposedVariables.SetParent(gameObject);
		// A runtime version other than the one this wrapper expects logs an error, drops the graph
		// and pauses the editor.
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
