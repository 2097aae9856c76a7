// Stand-in for Unity's UI, scene, analytics and event types: plain data holders (a Button's onClick is
// how the host delivers a click), SceneManager over the scenes the host registers, and Analytics that
// logs each event.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Events
{
	public delegate void UnityAction();

	public class UnityEvent
	{
		List<UnityAction> m_Listeners = new List<UnityAction>();
		public void AddListener(UnityAction call) { m_Listeners.Add(call); }
		public void Invoke() { foreach (UnityAction call in m_Listeners.ToArray()) call(); }
	}
}

namespace UnityEngine.UI
{
	public class Graphic : MonoBehaviour
	{
		public Color color { get; set; } = Color.white;
	}

	public class Image : Graphic
	{
		public Sprite sprite;
		public float fillAmount = 1;
	}

	public class RawImage : Graphic
	{
		public Texture texture { get; set; }
		public Rect uvRect { get; set; } = new Rect(0, 0, 1, 1);
	}

	public class Text : Graphic
	{
		public string text { get; set; } = "";
	}

	public class Button : Behaviour
	{
		public class ButtonClickedEvent : UnityEngine.Events.UnityEvent { }
		public ButtonClickedEvent onClick = new ButtonClickedEvent();
	}

	public class GridLayoutGroup : Behaviour { }
}

namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode { Single, Additive }

	public static class SceneManager
	{
		// As in Unity, the scene is loaded at the end of the frame.
		public static void LoadScene(string sceneName) { Engine.LoadSceneNextFrame(sceneName); }

		public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode = LoadSceneMode.Single)
		{
			return Engine.LoadSceneAsync(sceneName, mode == LoadSceneMode.Additive);
		}
	}
}

namespace UnityEngine.Analytics
{
	public enum AnalyticsResult { Ok, NotInitialized }

	public static class Analytics
	{
		public static AnalyticsResult CustomEvent(string customEventName)
		{
			Engine.Log("[Analytics] " + customEventName);
			return AnalyticsResult.Ok;
		}

		public static AnalyticsResult CustomEvent(string customEventName, IDictionary<string, object> eventData)
		{
			Engine.Log("[Analytics] " + customEventName + " {" + string.Join(", ", eventData.Select(p => p.Key + "=" + p.Value)) + "}");
			return AnalyticsResult.Ok;
		}
	}
}
