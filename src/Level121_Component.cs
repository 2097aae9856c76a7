/*
 * Attaches a Level121 graph to a GameObject and relays each Unity lifecycle call to it; Awake runs
 * the graph's Awake before handing it the GameObject.
 */
using System;
[UnityEngine.AddComponentMenu("uScript/Graphs/Level121")]
public class Level121_Component : uScriptCode
 {
	public Level121 ExposedVariables = new Level121();
	void Awake()
	{
		 useGUILayout = false;
		ExposedVariables.Awake();
		ExposedVariables.SetParent(gameObject);

		// A runtime version other than the expected one logs an error, clears the graph and pauses
		// the editor.
		if (uScript_MasterComponent.Version != "1.CMR")
		{
			uScriptDebug.Log("The generated code is not compatible with your current uScript Runtime " + uScript_MasterComponent.Version, uScriptDebug.Type.Error);
			ExposedVariables = null;
			UnityEngine.Debug.Break();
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
