/*
 * Listens for custom events raised by a scene object named "Bird" and, depending on the event
 * name, sends one of five play-sound nodes a sound object found by name. Start looks up all
 * objects and subscribes to Bird's uScript_CustomEvent component, and OnEnable and OnDisable
 * reattach and detach that handler. Each event runs five string-compare relays, and each compare
 * relay can run one play-sound relay. All relays share a call counter that stops runaway chains,
 * and a breakpoint flag that lets the editor halt at a node and rerun it on a later Update. Update
 * also pushes variable values to the master component for display.
 */
using System;
using UnityEngine;

[FriendlyName("Untitled", "")]
[NodePath("Graphs")]
[Serializable]
public class Test : uScriptLogic
{
		
	/// <summary>
	/// Stores g as the owner and passes the same object to each of the ten node instances, five
	/// play-sound and five string-compare, that the relays below call.
	/// </summary>
	public override void SetParent(GameObject g)
	{
		parentGameObject = g;
		logic_uScriptAct_SoundPlaySound_uScriptAct_SoundPlaySound_2.SetParent(g);
		logic_uScriptAct_EqualsString_uScriptAct_EqualsString_5.SetParent(g);
		logic_uScriptAct_EqualsString_uScriptAct_EqualsString_6.SetParent(g);
		logic_uScriptAct_SoundPlaySound_uScriptAct_SoundPlaySound_8.SetParent(g);
		logic_uScriptAct_EqualsString_uScriptAct_EqualsString_11.SetParent(g);
		logic_uScriptAct_EqualsString_uScriptAct_EqualsString_12.SetParent(g);
		logic_uScriptAct_EqualsString_uScriptAct_EqualsString_13.SetParent(g);
		logic_uScriptAct_SoundPlaySound_uScriptAct_SoundPlaySound_14.SetParent(g);
		logic_uScriptAct_SoundPlaySound_uScriptAct_SoundPlaySound_15.SetParent(g);
		logic_uScriptAct_SoundPlaySound_uScriptAct_SoundPlaySound_16.SetParent(g);
	}
	// Here we define links that you should sync whenever we might make a
	// change that could affect unity hooks. An example of this would be
	// anything that changes a target game object in uScript, such as a Get Component node.
	private void SyncUnityHooks() 
	{
		SyncEventListeners();

		// Re-finds "Bird" when the cached reference is null, which with UnityEngine.Object
		// equality also covers a destroyed object, or whenever hooks are not registered, so the
		// first sync always does a fresh lookup by name.
		if (null == local_1_UnityEngine_GameObject || !m_RegisteredForEvents)
		{
			local_1_UnityEngine_GameObject = GameObject.Find("Bird");
		}
		// The subscription moves only when the target changed or registration is pending: detach
		// from the old object, then attach to the new one. For example, on the first call previous
		// is null and Find returns Bird, so nothing is removed and the handler is added to Bird's
		// component.
		if (local_1_UnityEngine_GameObject_previous != local_1_UnityEngine_GameObject || !m_RegisteredForEvents)
		{
			if (null != local_1_UnityEngine_GameObject_previous)
			{
				uScript_CustomEvent component = local_1_UnityEngine_GameObject_previous.GetComponent<uScript_CustomEvent>();
				if (null != component)
				{
					// Removing a handler that is not attached leaves a C# event unchanged, so this
					// is harmless after OnDisable.
					component.OnCustomEvent -= Instance_OnCustomEvent_0;
				}
			}
			// The new target is recorded before subscribing, so the next comparison sees no change
			// and does not attach the handler again.
			local_1_UnityEngine_GameObject_previous = local_1_UnityEngine_GameObject;
			if (null != local_1_UnityEngine_GameObject)
			{
				uScript_CustomEvent component = local_1_UnityEngine_GameObject.GetComponent<uScript_CustomEvent>();
				// If Bird has no event component, one is added, so a found Bird always ends up
				// with a source for the handler.
				if (null == component)
				{
					component = local_1_UnityEngine_GameObject.AddComponent<uScript_CustomEvent>();
				}
				if (null != component)
				{
					component.OnCustomEvent += Instance_OnCustomEvent_0;
				}
			}
		}
		// The four sound objects are looked up the same way, but nothing listens to them; only
		// their previous references are kept in step.
		if (null == local_3_UnityEngine_GameObject || !m_RegisteredForEvents)
		{
			local_3_UnityEngine_GameObject = GameObject.Find("Sound");
		}
		if (local_3_UnityEngine_GameObject_previous != local_3_UnityEngine_GameObject || !m_RegisteredForEvents)
		{
			local_3_UnityEngine_GameObject_previous = local_3_UnityEngine_GameObject;
		}
		if (null == local_9_UnityEngine_GameObject || !m_RegisteredForEvents)
		{
			local_9_UnityEngine_GameObject = GameObject.Find("Sound (2)");
		}
		if (local_9_UnityEngine_GameObject_previous != local_9_UnityEngine_GameObject || !m_RegisteredForEvents)
		{
			local_9_UnityEngine_GameObject_previous = local_9_UnityEngine_GameObject;
		}
		if (null == local_43_UnityEngine_GameObject || !m_RegisteredForEvents)
		{
			local_43_UnityEngine_GameObject = GameObject.Find("Sound (1)");
		}
		if (local_43_UnityEngine_GameObject_previous != local_43_UnityEngine_GameObject || !m_RegisteredForEvents)
		{
			local_43_UnityEngine_GameObject_previous = local_43_UnityEngine_GameObject;
		}
		if (null == local_46_UnityEngine_GameObject || !m_RegisteredForEvents)
		{
			local_46_UnityEngine_GameObject = GameObject.Find("Sound (3)");
		}
		if (local_46_UnityEngine_GameObject_previous != local_46_UnityEngine_GameObject || !m_RegisteredForEvents)
		{
			local_46_UnityEngine_GameObject_previous = local_46_UnityEngine_GameObject;
		}
		if (null == local_47_UnityEngine_GameObject || !m_RegisteredForEvents)
		{
			local_47_UnityEngine_GameObject = GameObject.Find("Sound (4)");
		}
		if (local_47_UnityEngine_GameObject_previous != local_47_UnityEngine_GameObject || !m_RegisteredForEvents)
		{
			local_47_UnityEngine_GameObject_previous = local_47_UnityEngine_GameObject;
		}
	}
	// Here we define links that you should only sync when a main event fires. If added links
	// have event listeners then the user is allowed to pass these links as senders for any event.
	// Usage is the same as SyncUnityHooks.
	private void RegisterForUnityHooks()
	{
		SyncEventListeners();

		// This uses the same swap as SyncUnityHooks but never calls GameObject.Find, so it can
		// only attach to a Bird that an earlier sync already found. After OnDisable clears the
		// flag, this block runs even though the target is unchanged, and removing before adding
		// keeps the handler from being attached twice.
		if (local_1_UnityEngine_GameObject_previous != local_1_UnityEngine_GameObject || !m_RegisteredForEvents)
		{
			if (null != local_1_UnityEngine_GameObject_previous)
			{
				uScript_CustomEvent component = local_1_UnityEngine_GameObject_previous.GetComponent<uScript_CustomEvent>();
				if (null != component)
				{
					component.OnCustomEvent -= Instance_OnCustomEvent_0;
				}
			}
			local_1_UnityEngine_GameObject_previous = local_1_UnityEngine_GameObject;
			if (null != local_1_UnityEngine_GameObject)
			{
				uScript_CustomEvent component = local_1_UnityEngine_GameObject.GetComponent<uScript_CustomEvent>();
				if (null == component)
				{
					component = local_1_UnityEngine_GameObject.AddComponent<uScript_CustomEvent>();
				}
				if (null != component)
				{
					component.OnCustomEvent += Instance_OnCustomEvent_0;
				}
			}
		}
		// The sound targets only have their previous references refreshed here.
		if (local_3_UnityEngine_GameObject_previous != local_3_UnityEngine_GameObject || !m_RegisteredForEvents)
		{
			local_3_UnityEngine_GameObject_previous = local_3_UnityEngine_GameObject;
		}
		if (local_9_UnityEngine_GameObject_previous != local_9_UnityEngine_GameObject || !m_RegisteredForEvents)
		{
			local_9_UnityEngine_GameObject_previous = local_9_UnityEngine_GameObject;
		}
		if (local_43_UnityEngine_GameObject_previous != local_43_UnityEngine_GameObject || !m_RegisteredForEvents)
		{
			local_43_UnityEngine_GameObject_previous = local_43_UnityEngine_GameObject;
		}
		if (local_46_UnityEngine_GameObject_previous != local_46_UnityEngine_GameObject || !m_RegisteredForEvents)
		{
			local_46_UnityEngine_GameObject_previous = local_46_UnityEngine_GameObject;
		}
		if (local_47_UnityEngine_GameObject_previous != local_47_UnityEngine_GameObject || !m_RegisteredForEvents)
		{
			local_47_UnityEngine_GameObject_previous = local_47_UnityEngine_GameObject;
		}
	}
	private void SyncEventListeners()
	{
	}
	private void Relay_In_2()
	{
		// Each relay increments the shared counter before comparing it. Once the counter has
		// reached MaxRelayCallCount, the node is skipped and the loop error is logged instead.
		if (relayCallCount++ < MaxRelayCallCount)
		{
			// Returns without running the node when a breakpoint halts here or one is already
			// pending; CheckDebugBreak then keeps this method so Update can rerun it.
			if (CheckDebugBreak("6e47ffba-4ae6-4087-98da-bdd422d57e8e", "Play_Sound", Relay_In_2))
				return;
			if (local_3_UnityEngine_GameObject_previous != local_3_UnityEngine_GameObject || !m_RegisteredForEvents)
			{
				local_3_UnityEngine_GameObject_previous = local_3_UnityEngine_GameObject;
			}
			// The node input is the cached "Sound" object, which is null if GameObject.Find did
			// not find it.
			logic_uScriptAct_SoundPlaySound_sound_2 = local_3_UnityEngine_GameObject;
			logic_uScriptAct_SoundPlaySound_uScriptAct_SoundPlaySound_2.In(logic_uScriptAct_SoundPlaySound_sound_2);
		}
		else
		{
			uScriptDebug.Log("Possible infinite loop detected in uScript Test.uscript at Play Sound.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
		}
	}
	private void Relay_In_5()
	{
		if (relayCallCount++ < MaxRelayCallCount)
		{
			if (CheckDebugBreak("48e0a1ff-5246-4f75-9f15-79bd1e7d999a", "Equals_String", Relay_In_5))
				return;
			// Compares the latest event name with the constant "1"; when the node sets Out,
			// Relay_In_2 sends the "Sound" object to its play node.
			logic_uScriptAct_EqualsString_Variable_5 = local_7_System_String;
			logic_uScriptAct_EqualsString_String_5 = local_4_System_String;
			logic_uScriptAct_EqualsString_uScriptAct_EqualsString_5.In(logic_uScriptAct_EqualsString_Variable_5, logic_uScriptAct_EqualsString_String_5);
			if (logic_uScriptAct_EqualsString_uScriptAct_EqualsString_5.Out)
				Relay_In_2();
		}
		else
		{
			uScriptDebug.Log("Possible infinite loop detected in uScript Test.uscript at Equals String.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
		}
	}
	private void Relay_In_6()
	{
		if (relayCallCount++ < MaxRelayCallCount)
		{
			if (CheckDebugBreak("5db0bde3-cc34-42fd-991a-090f29406be0", "Equals_String", Relay_In_6))
				return;
			// Same check against "2" in local_10, leading to Relay_In_8 and the "Sound (1)"
			// object.
			logic_uScriptAct_EqualsString_Variable_6 = local_7_System_String;
			logic_uScriptAct_EqualsString_String_6 = local_10_System_String;
			logic_uScriptAct_EqualsString_uScriptAct_EqualsString_6.In(logic_uScriptAct_EqualsString_Variable_6, logic_uScriptAct_EqualsString_String_6);
			if (logic_uScriptAct_EqualsString_uScriptAct_EqualsString_6.Out)
				Relay_In_8();
		}
		else
		{
			uScriptDebug.Log("Possible infinite loop detected in uScript Test.uscript at Equals String.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
		}
	}
	private void Relay_In_8()
	{
		if (relayCallCount++ < MaxRelayCallCount)
		{
			if (CheckDebugBreak("f2157daf-1df9-424a-bcc9-5b5c6a016814", "Play_Sound", Relay_In_8))
				return;
			if (local_43_UnityEngine_GameObject_previous != local_43_UnityEngine_GameObject || !m_RegisteredForEvents)
			{
				local_43_UnityEngine_GameObject_previous = local_43_UnityEngine_GameObject;
			}
			// Uses the object found as "Sound (1)".
			logic_uScriptAct_SoundPlaySound_sound_8 = local_43_UnityEngine_GameObject;
			logic_uScriptAct_SoundPlaySound_uScriptAct_SoundPlaySound_8.In(logic_uScriptAct_SoundPlaySound_sound_8);
		}
		else
		{
			uScriptDebug.Log("Possible infinite loop detected in uScript Test.uscript at Play Sound.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
		}
	}
	private void Relay_In_11()
	{
		if (relayCallCount++ < MaxRelayCallCount)
		{
			if (CheckDebugBreak("eb0f4193-2411-41ff-80d6-c5a1e6d2d406", "Equals_String", Relay_In_11))
				return;
			// Checks against "3" in local_17, leading to Relay_In_14 and "Sound (2)".
			logic_uScriptAct_EqualsString_Variable_11 = local_7_System_String;
			logic_uScriptAct_EqualsString_String_11 = local_17_System_String;
			logic_uScriptAct_EqualsString_uScriptAct_EqualsString_11.In(logic_uScriptAct_EqualsString_Variable_11, logic_uScriptAct_EqualsString_String_11);
			if (logic_uScriptAct_EqualsString_uScriptAct_EqualsString_11.Out)
				Relay_In_14();
		}
		else
		{
			uScriptDebug.Log("Possible infinite loop detected in uScript Test.uscript at Equals String.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
		}
	}
	private void Relay_In_12()
	{
		if (relayCallCount++ < MaxRelayCallCount)
		{
			if (CheckDebugBreak("b910163e-f4e6-4012-8f3f-c80877dfd45f", "Equals_String", Relay_In_12))
				return;
			// Checks against "4" in local_18, leading to Relay_In_15 and "Sound (3)".
			logic_uScriptAct_EqualsString_Variable_12 = local_7_System_String;
			logic_uScriptAct_EqualsString_String_12 = local_18_System_String;
			logic_uScriptAct_EqualsString_uScriptAct_EqualsString_12.In(logic_uScriptAct_EqualsString_Variable_12, logic_uScriptAct_EqualsString_String_12);
			if (logic_uScriptAct_EqualsString_uScriptAct_EqualsString_12.Out)
				Relay_In_15();
		}
		else
		{
			uScriptDebug.Log("Possible infinite loop detected in uScript Test.uscript at Equals String.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
		}
	}
	private void Relay_In_13()
	{
		if (relayCallCount++ < MaxRelayCallCount)
		{
			if (CheckDebugBreak("c06600df-4085-4abf-b4c1-c7f48dd83622", "Equals_String", Relay_In_13))
				return;
			// Checks against "5" in local_19, leading to Relay_In_16 and "Sound (4)".
			logic_uScriptAct_EqualsString_Variable_13 = local_7_System_String;
			logic_uScriptAct_EqualsString_String_13 = local_19_System_String;
			logic_uScriptAct_EqualsString_uScriptAct_EqualsString_13.In(logic_uScriptAct_EqualsString_Variable_13, logic_uScriptAct_EqualsString_String_13);
			if (logic_uScriptAct_EqualsString_uScriptAct_EqualsString_13.Out)
				Relay_In_16();
		}
		else
		{
			uScriptDebug.Log("Possible infinite loop detected in uScript Test.uscript at Equals String.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
		}
	}
	private void Relay_In_14()
	{
		if (relayCallCount++ < MaxRelayCallCount)
		{
			if (CheckDebugBreak("f4537387-b8de-41f2-8d62-4b2f13f25f88", "Play_Sound", Relay_In_14))
				return;
			if (local_9_UnityEngine_GameObject_previous != local_9_UnityEngine_GameObject || !m_RegisteredForEvents)
			{
				local_9_UnityEngine_GameObject_previous = local_9_UnityEngine_GameObject;
			}
			// Uses the object found as "Sound (2)".
			logic_uScriptAct_SoundPlaySound_sound_14 = local_9_UnityEngine_GameObject;
			logic_uScriptAct_SoundPlaySound_uScriptAct_SoundPlaySound_14.In(logic_uScriptAct_SoundPlaySound_sound_14);
		}
		else
		{
			uScriptDebug.Log("Possible infinite loop detected in uScript Test.uscript at Play Sound.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
		}
	}
	private void Relay_In_15()
	{
		if (relayCallCount++ < MaxRelayCallCount)
		{
			if (CheckDebugBreak("bb54a116-849f-4971-8f9d-24c9dda5783e", "Play_Sound", Relay_In_15))
				return;
			if (local_46_UnityEngine_GameObject_previous != local_46_UnityEngine_GameObject || !m_RegisteredForEvents)
			{
				local_46_UnityEngine_GameObject_previous = local_46_UnityEngine_GameObject;
			}
			// Uses the object found as "Sound (3)".
			logic_uScriptAct_SoundPlaySound_sound_15 = local_46_UnityEngine_GameObject;
			logic_uScriptAct_SoundPlaySound_uScriptAct_SoundPlaySound_15.In(logic_uScriptAct_SoundPlaySound_sound_15);
		}
		else
		{
			uScriptDebug.Log("Possible infinite loop detected in uScript Test.uscript at Play Sound.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
		}
	}
	private void Relay_In_16()
	{
		if (relayCallCount++ < MaxRelayCallCount)
		{
			if (CheckDebugBreak("c9eaa5fd-c1ec-44e8-bbe6-f06c4ec3fd84", "Play_Sound", Relay_In_16))
				return;
			if (local_47_UnityEngine_GameObject_previous != local_47_UnityEngine_GameObject || !m_RegisteredForEvents)
			{
				local_47_UnityEngine_GameObject_previous = local_47_UnityEngine_GameObject;
			}
			// Uses the object found as "Sound (4)".
			logic_uScriptAct_SoundPlaySound_sound_16 = local_47_UnityEngine_GameObject;
			logic_uScriptAct_SoundPlaySound_uScriptAct_SoundPlaySound_16.In(logic_uScriptAct_SoundPlaySound_sound_16);
		}
		else
		{
			uScriptDebug.Log("Possible infinite loop detected in uScript Test.uscript at Play Sound.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
		}
	}
	public void Awake()
	{
	}
	// Event - Start is a Unity-specific Function and is called before the first
	// frame update so any code linked to the Start event will also run before
	// the first frame update.
	public void Start()
	{
		// All targets are synced before the flag is set, because the sync depends on
		// m_RegisteredForEvents still being false to force the lookups and the first subscription.
		SyncUnityHooks();
		m_RegisteredForEvents = true;
	}
	// Event - OnEnable is a Unity-specific Function and is called when the
	// object becomes enabled and active. This event is then passed on
	// to any linked nodes.	
	public void OnEnable()
	{
		// Reattaches the handler to the Bird found earlier, then sets the flag so that later calls
		// react only to a changed target.
		RegisterForUnityHooks();
		m_RegisteredForEvents = true;
	}
	// Event - OnDisable is a Unity-specific Function and is called when the
	// object becomes disabled and inactive. This event is then passed on
	// to any linked nodes.	
	public void OnDisable()
	{
		// Detaches the handler and clears the flag, so the next OnEnable or sync treats every
		// target as needing registration again.
		UnregisterEventListeners();
		m_RegisteredForEvents = false;
	}
	private void UnregisterEventListeners()
	{
		// Uses the current Bird reference; if Bird has been destroyed, the null check skips the
		// removal.
		if (null != local_1_UnityEngine_GameObject)
		{
			uScript_CustomEvent component = local_1_UnityEngine_GameObject.GetComponent<uScript_CustomEvent>();
			if (null != component)
			{
				component.OnCustomEvent -= Instance_OnCustomEvent_0;
			}
		}
	}
	// Event - Update is a Unity-specific Function and is called each frame to
	// update the code. You should be careful about putting code here as it could
	// cause slow downs if not carefully coded.
	public void Update()
	{
		// Resets the relay budget once per frame, but only while the counter is below the limit. A
		// frame that ends at 6 starts the next one at 0, but once the counter reaches 1000 it is
		// no longer reset here, so relays keep logging the loop error.
		if (relayCallCount < MaxRelayCallCount) relayCallCount = 0;
		// A pending breakpoint takes over this frame. The continuation and flag are cleared before
		// the call, so that CheckDebugBreak, when the stored relay calls it again, does not return
		// at once on m_Breakpoint.
		if(m_ContinueExecution != null)
		{
			ContinueExecution method = m_ContinueExecution;
			m_ContinueExecution = null;
			m_Breakpoint = false;
			method();
			// Returning here skips the editor value push for the resumed frame.
			return;
		}
		// Otherwise the current values are pushed to the editor display on every frame.
		UpdateEditorValues();
		SyncEventListeners();
	}
	// Event - OnDestroy is a Unity-specific Function and is called as the game
	// object is destoryed.
	public void OnDestroy()
	{
	}

private UnityEngine.GameObject parentGameObject;

/// <summary>
/// The most relay calls allowed between counter resets. Each event costs five compare relays plus
/// one play relay per match.
/// </summary>
const int MaxRelayCallCount = 1000;

	//External Scripts
private uScript_GUI thisScriptsOnGuiListener;

	//Local Variables
	UnityEngine.GameObject local_1_UnityEngine_GameObject = null;
	UnityEngine.GameObject local_1_UnityEngine_GameObject_previous = null;
	UnityEngine.GameObject local_3_UnityEngine_GameObject = null;
	UnityEngine.GameObject local_3_UnityEngine_GameObject_previous = null;
	/// <summary>
	/// The constants "1" to "5" (local_10 also holds "2") that the compare relays test against.
	/// </summary>
	System.String local_4_System_String = "1";
	/// <summary>
	/// Holds the event name, which every custom event overwrites before the comparisons, so this
	/// initial "2" only shows before the first event.
	/// </summary>
	System.String local_7_System_String = "2";
	System.String local_10_System_String = "2";
	/// <summary>
	/// Field suffixes do not follow the object names: this one holds "Sound (2)", while local_43
	/// holds "Sound (1)".
	/// </summary>
	UnityEngine.GameObject local_9_UnityEngine_GameObject = null;
	UnityEngine.GameObject local_9_UnityEngine_GameObject_previous = null;
	System.String local_17_System_String = "3";
	System.String local_18_System_String = "4";
	System.String local_19_System_String = "5";
	UnityEngine.GameObject local_43_UnityEngine_GameObject = null;
	UnityEngine.GameObject local_43_UnityEngine_GameObject_previous = null;
	UnityEngine.GameObject local_46_UnityEngine_GameObject = null;
	UnityEngine.GameObject local_46_UnityEngine_GameObject_previous = null;
	UnityEngine.GameObject local_47_UnityEngine_GameObject = null;
	UnityEngine.GameObject local_47_UnityEngine_GameObject_previous = null;

	//Node Properties
	uScriptAct_SoundPlaySound logic_uScriptAct_SoundPlaySound_uScriptAct_SoundPlaySound_2 = new uScriptAct_SoundPlaySound( );
	/// <summary>
	/// Each node has its own instance and input fields, which its relay fills right before calling
	/// In.
	/// </summary>
	UnityEngine.GameObject logic_uScriptAct_SoundPlaySound_sound_2 = default(UnityEngine.GameObject);
	bool logic_uScriptAct_SoundPlaySound_Out_2 = true;
	uScriptAct_EqualsString logic_uScriptAct_EqualsString_uScriptAct_EqualsString_5 = new uScriptAct_EqualsString( );
	System.String logic_uScriptAct_EqualsString_Variable_5 = "";
	System.String logic_uScriptAct_EqualsString_String_5 = "";
	bool logic_uScriptAct_EqualsString_Out_5 = true;
	uScriptAct_EqualsString logic_uScriptAct_EqualsString_uScriptAct_EqualsString_6 = new uScriptAct_EqualsString( );
	System.String logic_uScriptAct_EqualsString_Variable_6 = "";
	System.String logic_uScriptAct_EqualsString_String_6 = "";
	bool logic_uScriptAct_EqualsString_Out_6 = true;
	uScriptAct_SoundPlaySound logic_uScriptAct_SoundPlaySound_uScriptAct_SoundPlaySound_8 = new uScriptAct_SoundPlaySound( );
	UnityEngine.GameObject logic_uScriptAct_SoundPlaySound_sound_8 = default(UnityEngine.GameObject);
	bool logic_uScriptAct_SoundPlaySound_Out_8 = true;
	uScriptAct_EqualsString logic_uScriptAct_EqualsString_uScriptAct_EqualsString_11 = new uScriptAct_EqualsString( );
	System.String logic_uScriptAct_EqualsString_Variable_11 = "";
	System.String logic_uScriptAct_EqualsString_String_11 = "";
	bool logic_uScriptAct_EqualsString_Out_11 = true;
	uScriptAct_EqualsString logic_uScriptAct_EqualsString_uScriptAct_EqualsString_12 = new uScriptAct_EqualsString( );
	System.String logic_uScriptAct_EqualsString_Variable_12 = "";
	System.String logic_uScriptAct_EqualsString_String_12 = "";
	bool logic_uScriptAct_EqualsString_Out_12 = true;
	uScriptAct_EqualsString logic_uScriptAct_EqualsString_uScriptAct_EqualsString_13 = new uScriptAct_EqualsString( );
	System.String logic_uScriptAct_EqualsString_Variable_13 = "";
	System.String logic_uScriptAct_EqualsString_String_13 = "";
	bool logic_uScriptAct_EqualsString_Out_13 = true;
	uScriptAct_SoundPlaySound logic_uScriptAct_SoundPlaySound_uScriptAct_SoundPlaySound_14 = new uScriptAct_SoundPlaySound( );
	UnityEngine.GameObject logic_uScriptAct_SoundPlaySound_sound_14 = default(UnityEngine.GameObject);
	bool logic_uScriptAct_SoundPlaySound_Out_14 = true;
	uScriptAct_SoundPlaySound logic_uScriptAct_SoundPlaySound_uScriptAct_SoundPlaySound_15 = new uScriptAct_SoundPlaySound( );
	UnityEngine.GameObject logic_uScriptAct_SoundPlaySound_sound_15 = default(UnityEngine.GameObject);
	bool logic_uScriptAct_SoundPlaySound_Out_15 = true;
	uScriptAct_SoundPlaySound logic_uScriptAct_SoundPlaySound_uScriptAct_SoundPlaySound_16 = new uScriptAct_SoundPlaySound( );
	UnityEngine.GameObject logic_uScriptAct_SoundPlaySound_sound_16 = default(UnityEngine.GameObject);
	bool logic_uScriptAct_SoundPlaySound_Out_16 = true;
	// Keep track of whether or not unity hooks are registered
	private bool m_RegisteredForEvents = false;
	
	// Keep track of the relay call depth so that deeply recursive loops can be halted before overflowing
	int relayCallCount = 0;

	/// <summary>
	/// Continuation stored when a debugging breakpoint halts the logic; it is
	/// resumed on the next update.
	/// </summary>
	delegate void ContinueExecution();
	/// <summary>
	/// Only one continuation is held at a time: while m_Breakpoint is true every relay returns
	/// early, so no second one can be stored.
	/// </summary>
	ContinueExecution m_ContinueExecution;
	bool m_Breakpoint = false;

	/// <summary>
	/// Returns true when the caller must stop. A node with a breakpoint halts the first time it is
	/// reached: its guid becomes CurrentBreakpoint, values are pushed, the editor pauses and the
	/// caller is stored. When Update reruns that caller, CurrentBreakpoint already equals the guid,
	/// so it is cleared and false lets the node run instead of halting again.
	/// </summary>
	bool CheckDebugBreak(string guid, string name, ContinueExecution method)
	{
		// While a halt is pending, every relay stops here, including the remaining relays of the
		// same event; only the stored relay is rerun later.
		if(m_Breakpoint) return true;
		if(uScript_MasterComponent.FindBreakpoint(guid))
		{
			if(uScript_MasterComponent.LatestMasterComponent.CurrentBreakpoint == guid)
			{
				// Ignore break statement, toggle back off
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

			void Instance_OnCustomEvent_0(object o, uScript_CustomEvent.CustomEventBoolArgs e)
			{
				
				// Each incoming event starts a fresh relay budget unless the limit has already
				// been reached.
				if (relayCallCount < MaxRelayCallCount) relayCallCount = 0;
							// The event values are kept in fields because the parameterless relay
							// may be rerun from a breakpoint after these arguments are gone.
							event_UnityEngine_GameObject_Sender_0 = e.Sender;
							event_UnityEngine_GameObject_EventName_0 = e.EventName;
				Relay_OnCustomEvent_0();
			}
			UnityEngine.GameObject event_UnityEngine_GameObject_Sender_0 = default(UnityEngine.GameObject);
			System.String event_UnityEngine_GameObject_EventName_0 = "";
			void Relay_OnCustomEvent_0()
			{
				// This relay checks for breakpoints but does not touch the call counter.
				if(CheckDebugBreak("5e180ef8-6be1-49f7-a2bf-bef5c2d4581d", "Custom_Event", Relay_OnCustomEvent_0)) return;
				// The event name goes into the variable that all five comparisons read, and the
				// comparisons then run in a fixed order. With a reset counter, an event that
				// matches one node leaves relayCallCount at 6: five compares plus one play.
				local_7_System_String = event_UnityEngine_GameObject_EventName_0;
				Relay_In_5();
				Relay_In_6();
				Relay_In_11();
				Relay_In_12();
				Relay_In_13();
			}
	// Update the editor values in the graph
	private void UpdateEditorValues()
	{
		
		//Editor Values
		uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("Test.uscript:1", local_1_UnityEngine_GameObject);
		// Each variable is reported twice with the same value: under a "Test.uscript:N" key and
		// under a second node key.
		uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue(
"da48d917-f306-4563-b3c6-4b628a82a72f", 
local_1_UnityEngine_GameObject);
		uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("Test.uscript:3", local_3_UnityEngine_GameObject);
		uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue(
"bfe4467d-d53e-4a9c-a8c4-b61e7bb03034", 
local_3_UnityEngine_GameObject);
		uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("Test.uscript:4", local_4_System_String);
		uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue(
"728b45e3-fd39-49db-a048-98360b145178", 
local_4_System_String);
		uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("Test.uscript:7", local_7_System_String);
		uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue(
"55e8b602-b007-499b-a0b8-bb449e5d3921", 
local_7_System_String);
		uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("Test.uscript:9", local_9_UnityEngine_GameObject);
		uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue(
"ffa9f5fd-ce1b-4299-b9e9-006bc8a099cb", 
local_9_UnityEngine_GameObject);
		uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("Test.uscript:10", local_10_System_String);
		uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue(
"3e0edeb4-0be1-4ef7-93a4-6bff52932b00", 
local_10_System_String);
		uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("Test.uscript:17", local_17_System_String);
		uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue(
"55cfc103-4d0f-492c-a512-335c1366df11", 
local_17_System_String);
		uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("Test.uscript:18", local_18_System_String);
		uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue(
"d9cb7592-55aa-44fd-88a7-375742bfcfbc", 
local_18_System_String);
		uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("Test.uscript:19", local_19_System_String);
		uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue(
"4b8a2956-dbe4-4d33-9e57-80e85ddc1885", 
local_19_System_String);
		uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("Test.uscript:43", local_43_UnityEngine_GameObject);
		uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue(
"e91e0df2-1971-4953-9ea3-1c72dc6d23e2", 
local_43_UnityEngine_GameObject);
		uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("Test.uscript:46", local_46_UnityEngine_GameObject);
		uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue(
"4b7b0f48-9d88-48ff-891a-15a2ae0ead89", 
local_46_UnityEngine_GameObject);
		uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("Test.uscript:47", local_47_UnityEngine_GameObject);
		uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue(
"29f29928-c17b-4ac4-89c7-e9b028ee32c2", 
local_47_UnityEngine_GameObject);
		
	}
}
