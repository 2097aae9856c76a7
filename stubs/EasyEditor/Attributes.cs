// Stand-in for Easy Editor (EasyEditor): inspector layout attributes; they carry data only and have no behaviour here.
using System;

namespace EasyEditor {
	public enum MessageType { Info, Warning, Error }

	/// <summary>Puts a field or method in an inspector group.</summary>
	public class InspectorAttribute : Attribute {
		public string group { get; set; }
	}

	/// <summary>Shows a member only while the member named id equals value.</summary>
	public class VisibilityAttribute : Attribute {
		public string id { get; private set; }
		public object value { get; private set; }

		public VisibilityAttribute(string id, object value) {
			this.id = id;
			this.value = value;
		}
	}

	/// <summary>Shows a message while the named method returns true.</summary>
	public class MessageAttribute : Attribute {
		public string text { get; set; }
		public MessageType messageType { get; set; }
		public string method { get; set; }
	}
}
