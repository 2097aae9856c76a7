/*
 * Unity component that creates a Level124 instance, gives it this component's game object in
 * Awake, and forwards Awake, Start, OnEnable, OnDisable, Update and OnDestroy to it.
 */
using UnityEngine;


// This is the implementation for the component
[AddComponentMenu("uScript/Graphs/Level124")]
public class Level124_Component : uScriptCode
{
	public Level124 ExposedVariables = new Level124();
	
	private void Awake()
	{
		useGUILayout = false;
		ExposedVariables.Awake();
		ExposedVariables.SetParent(gameObject);
		// If the runtime version differs from the expected version string, an error is logged,
		// ExposedVariables is set to null and the editor is paused with Debug.Break.
		if ("1.CMR" != uScript_MasterComponent.Version) 
		{
			uScriptDebug.Log("The generated code is not compatible with your current uScript Runtime " + uScript_MasterComponent.Version, uScriptDebug.Type.Error);
			ExposedVariables = null;
			Debug.Break();
		}
	}
	private void Start()
	{
		ExposedVariables.Start();
	}
	private void OnEnable()
	{
		ExposedVariables.OnEnable();
	}
	private void OnDisable()
	{
		ExposedVariables.OnDisable();
	}
	private void Update()
	{
		ExposedVariables.Update();
	}
	private void OnDestroy()
	{
		ExposedVariables.OnDestroy();
	}
}
