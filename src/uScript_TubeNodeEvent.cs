using System;
using UnityEngine;

/// <summary>
/// uScript_TubeNodeEvent.cs
/// </summary>
[NodePath("Actions/Tube")]
[FriendlyName("Water Arrives (deprecated)")]
public class uScript_TubeNodeEvent : uScriptEvent
{
	
	/// <summary>
	/// This event happens when the flow reaches this node.
	/// </summary>
	[FriendlyName("On Water Arrives")]
	public event uScriptEventHandler OnCustomEvent;
	
	/// <summary>
	/// Sends the event.
	/// </summary>
	public  void fireEvent(UnityEngine.Object sender, GameObject gameObject)
	{
		// Every call uses the event name lastNode; gameObject becomes the args' Sender, which is
		// separate from the sender parameter.
		TubeNodeEventBoolArgs uScript_event = new TubeNodeEventBoolArgs( "lastNode", gameObject );
		if (OnCustomEvent != null) OnCustomEvent( sender, uScript_event );
	}
	/// <summary>
	/// Listeners receive the typed args, so they can read Sender and EventName directly.
	/// </summary>
	public delegate void uScriptEventHandler( object sender, TubeNodeEventBoolArgs args );
	/// <summary>
	/// This class stores information about our TubeNodeEvent event.
	/// </summary>
	public class TubeNodeEventBoolArgs : System.EventArgs
	{
		/// <summary>
		/// Stores both values as given; either may be null.
		/// </summary>
		public TubeNodeEventBoolArgs( string eventName, GameObject sender )
		{
			m_Sender = sender;
			m_EventName = eventName;
		}
		/// <summary>
		/// The GameObject that activated this event
		/// </summary>
		[FriendlyName("Sender", "The GameObject that sent this event (if available).")]
		public GameObject Sender
		{
			get{ return m_Sender; }	
		}
		[FriendlyName("Event Name", "The name of the custom event.")]
		public string EventName
		{
			get{ return m_EventName; }	
		}

  		private string m_EventName;
  		private GameObject m_Sender;
	}
}
