/*
 * uScript action that calls StartFlow on the given StartTubeNode, doing nothing for a null node;
 * its Out output is always true.
 */
using UnityEngine;
using DG.Tweening;

/// <summary>
/// uScriptAct_StartWaterFlow.cs
/// </summary>

[FriendlyName("Start Water Flow")]
[NodePath("Actions/Tube")]
public class uScriptAct_StartWaterFlow : uScriptLogic
{
	public uScriptAct_StartWaterFlow ()
	{
	}
	
	public void In (StartTubeNode startTubeNode)
	{
		if (startTubeNode == null)
			return;
		
		startTubeNode.StartFlow ();
	}
	
	public bool Out {
		get {
			return true;
		}
	}
}
