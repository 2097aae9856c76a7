// Stand-in for the uScript runtime and the library nodes the game's generated graphs use but no file of
// the game defines: base classes, attributes, the master component (runtime version "1.CMR", no
// breakpoints set), debug logging, custom events, 2D trigger events and four small value nodes.
using System;
using System.Collections.Generic;
using UnityEngine;

public class FriendlyNameAttribute : Attribute
{
	public FriendlyNameAttribute(string name) { }
	public FriendlyNameAttribute(string name, string description) { }
}

public class NodePath : Attribute { public NodePath(string path) { } }
public class RequiresLink : Attribute { }
public class SocketState : Attribute { public SocketState(bool visible, bool locked) { } }
public class AutoLinkType : Attribute { public AutoLinkType(Type type) { } }
public class NodeComponentType : Attribute { public NodeComponentType(Type type) { } }

public class uScriptLogic
{
	public virtual void SetParent(GameObject g) { }
}

public class uScriptCode : MonoBehaviour { }

public class uScriptEvent : MonoBehaviour { }

public class uScript_GUI { }

public class uScript_MasterComponent : MonoBehaviour
{
	static uScript_MasterComponent s_Latest;

	public static string Version { get { return "1.CMR"; } }

	public static uScript_MasterComponent LatestMasterComponent { get { return s_Latest; } }

	// No editor, so no breakpoint is ever set.
	public static bool FindBreakpoint(string guid) { return false; }

	public string CurrentBreakpoint { get; set; } = "";

	// Values the editor would show; with no editor, nothing shows them.
	public void UpdateNodeValue(string key, object value) { }

	void Awake() { s_Latest = this; }
}

public static class uScriptDebug
{
	public enum Type { Message, Warning, Error }

	public static void Log(string message, Type type = Type.Message)
	{
		if (type == Type.Error)
			Debug.LogError(message);
		else if (type == Type.Warning)
			Debug.LogWarning(message);
		else
			Debug.Log(message);
	}
}

// Custom events reach this component as uScript sends them: SendMessage("CustomEvent", data) on its object.
public class uScript_CustomEvent : uScriptEvent
{
	public class CustomEventBoolArgs : EventArgs
	{
		public CustomEventBoolArgs(GameObject sender, string eventName) { Sender = sender; EventName = eventName; }
		public GameObject Sender { get; private set; }
		public string EventName { get; private set; }
	}

	public delegate void uScriptEventHandler(object sender, CustomEventBoolArgs args);

	public event uScriptEventHandler OnCustomEvent;

	void CustomEvent(object data)
	{
		uScriptCustomEvent.CustomEventData e = data as uScriptCustomEvent.CustomEventData;
		if (e != null && OnCustomEvent != null)
			OnCustomEvent(this, new CustomEventBoolArgs(e.Sender, e.EventName));
	}
}

public static class uScriptCustomEvent
{
	public class CustomEventData
	{
		public CustomEventData(string eventName, GameObject sender) { EventName = eventName; Sender = sender; }
		public string EventName { get; private set; }
		public GameObject Sender { get; private set; }
	}

	// Sends a named custom event to a target object, the way uScript's Send Custom Event node does.
	public static void SendEvent(string eventName, GameObject sender, GameObject target)
	{
		target.SendMessage("CustomEvent", new CustomEventData(eventName, sender), SendMessageOptions.DontRequireReceiver);
	}
}

// Raises the trigger messages of its object's 2D collider as events.
public class uScript_Trigger2D : uScriptEvent
{
	public class TriggerEventArgs : EventArgs
	{
		public TriggerEventArgs(GameObject gameObject) { GameObject = gameObject; }
		public GameObject GameObject { get; private set; }
	}

	public delegate void uScriptEventHandler(object sender, TriggerEventArgs args);

	public event uScriptEventHandler OnEnterTrigger;
	public event uScriptEventHandler OnExitTrigger;
	public event uScriptEventHandler WhileInsideTrigger;

	void OnTriggerEnter2D(Collider2D other) { if (OnEnterTrigger != null) OnEnterTrigger(this, new TriggerEventArgs(other.gameObject)); }

	void OnTriggerExit2D(Collider2D other) { if (OnExitTrigger != null) OnExitTrigger(this, new TriggerEventArgs(other.gameObject)); }

	void OnTriggerStay2D(Collider2D other) { if (WhileInsideTrigger != null) WhileInsideTrigger(this, new TriggerEventArgs(other.gameObject)); }
}

public class uScriptAct_SetBool : uScriptLogic
{
	bool m_Value;
	public void True(out bool Target) { m_Value = true; Target = true; }
	public void False(out bool Target) { m_Value = false; Target = false; }
	public bool Out { get { return true; } }
	public bool SetTrue { get { return m_Value; } }
}

public class uScriptCon_CompareBool : uScriptLogic
{
	bool m_Value;
	public void In(bool Bool) { m_Value = Bool; }
	public bool True { get { return m_Value; } }
	public bool False { get { return !m_Value; } }
}

public class uScriptAct_ReplaceComponentsVector3 : uScriptLogic
{
	public void In(Vector3 Target, float X, bool IgnoreX, float Y, bool IgnoreY, float Z, bool IgnoreZ, out Vector3 Output)
	{
		Output = new Vector3(IgnoreX ? Target.x : X, IgnoreY ? Target.y : Y, IgnoreZ ? Target.z : Z);
	}

	public bool Out { get { return true; } }
}

public class uScriptAct_GetComponentsVector3 : uScriptLogic
{
	public void In(Vector3 InputVector3, out float X, out float Y, out float Z)
	{
		X = InputVector3.x;
		Y = InputVector3.y;
		Z = InputVector3.z;
	}

	public bool Out { get { return true; } }
}

