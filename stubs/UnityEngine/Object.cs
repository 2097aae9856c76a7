// Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component, Behaviour,
// MonoBehaviour): plain objects driven by the frame loop in Engine.cs. Not the engine itself.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class Object
	{
		[NonSerialized] internal bool m_Destroyed;

		string m_Name;

		// A component's name is its object's name, as in Unity.
		public string name
		{
			get { return this is Component c && c.m_GameObject != null ? c.m_GameObject.name : m_Name; }
			set { if (this is Component c && c.m_GameObject != null) c.m_GameObject.name = value; else m_Name = value; }
		}

		// A destroyed object compares equal to null, as in Unity.
		public static bool operator ==(Object x, Object y)
		{
			bool xNull = IsNull(x), yNull = IsNull(y);
			if (xNull || yNull)
				return xNull && yNull;
			return ReferenceEquals(x, y);
		}

		public static bool operator !=(Object x, Object y) { return !(x == y); }

		internal static bool IsNull(Object o) { return (object)o == null || o.m_Destroyed; }

		public override bool Equals(object other) { return other is Object o ? this == o : (other == null && m_Destroyed); }

		public override int GetHashCode() { return base.GetHashCode(); }

		/// <summary>
		/// This gives only the name, unlike Unity, which adds the type in parentheses after it.
		/// </summary>
		public override string ToString() { return name; }

		public static Object Instantiate(Object original) { return Engine.Clone(original); }

		public static T Instantiate<T>(T original) where T : Object { return (T)Engine.Clone(original); }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Object clone = Engine.Clone(original);
			Transform t = clone is GameObject go ? go.transform : ((Component)clone).transform;
			t.position = position;
			t.rotation = rotation;
			return clone;
		}

		// Takes effect at the end of the frame, as in Unity.
		public static void Destroy(Object obj) { Engine.QueueDestroy(obj); }

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target is Component c ? c.gameObject : target as GameObject;
			if (go != null)
				go.transform.root.gameObject.m_DontDestroyOnLoad = true;
		}
	}

	public sealed class GameObject : Object
	{
		[NonSerialized] internal List<Component> m_Components = new List<Component>();
		[NonSerialized] internal bool m_IsPrefab;
		[NonSerialized] internal bool m_DontDestroyOnLoad;
		[NonSerialized] internal bool m_ActiveSelf = true;
		[NonSerialized] internal string m_Tag = "Untagged";

		public GameObject() : this("New Game Object") { }

		public GameObject(string name)
		{
			this.name = name;
			Engine.Register(this);
			Engine.AttachComponent(this, new Transform());
		}

		public GameObject gameObject { get { return this; } }

		public Transform transform { get { return (Transform)m_Components[0]; } }

		/// <summary>
		/// Any string is accepted here, unlike Unity, which throws when the tag is not defined in
		/// the project.
		/// </summary>
		public string tag { get { return m_Tag; } set { m_Tag = value; } }

		public bool activeSelf { get { return m_ActiveSelf; } }

		public bool activeInHierarchy
		{
			get
			{
				Transform parent = transform.parent;
				return m_ActiveSelf && !m_Destroyed && (parent == null || parent.gameObject.activeInHierarchy);
			}
		}

		public bool active { get { return activeInHierarchy; } set { SetActive(value); } }

		public void SetActive(bool value)
		{
			if (m_ActiveSelf == value)
				return;
			bool before = activeInHierarchy;
			m_ActiveSelf = value;
			Engine.HierarchyActiveChanged(this, before);
		}

		public T GetComponent<T>()
		{
			foreach (Component c in m_Components)
				if (c is T t && !c.m_Destroyed)
					return t;
			return default(T);
		}

		public T[] GetComponents<T>()
		{
			List<T> list = new List<T>();
			foreach (Component c in m_Components)
				if (c is T t && !c.m_Destroyed)
					list.Add(t);
			return list.ToArray();
		}

		public T GetComponentInChildren<T>()
		{
			T[] all = GetComponentsInChildren<T>();
			return all.Length > 0 ? all[0] : default(T);
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive = false)
		{
			List<T> list = new List<T>();
			CollectInChildren(this, list, includeInactive);
			return list.ToArray();
		}

		static void CollectInChildren<T>(GameObject go, List<T> list, bool includeInactive)
		{
			if (!includeInactive && !go.m_ActiveSelf)
				return;
			list.AddRange(go.GetComponents<T>());
			foreach (Transform child in go.transform.m_Children)
				CollectInChildren(child.gameObject, list, includeInactive);
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			Engine.AttachComponent(this, c);
			Engine.ComponentAdded(c);
			return c;
		}

		// Finds an active object in the loaded scenes by name.
		public static GameObject Find(string name)
		{
			// A name is compared whole here, so a name containing '/' only matches an object with
			// that exact name, unlike Unity, which reads it as a path through the hierarchy.
			foreach (GameObject go in Engine.s_Objects)
				if (go.name == name && go.activeInHierarchy)
					return go;
			return null;
		}

		public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }

		public void SendMessage(string methodName, object value, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			bool received = false;
			if (activeInHierarchy)
			{
				foreach (Component c in m_Components.ToArray())
					if (c is MonoBehaviour && !c.m_Destroyed)
						received |= Engine.Invoke(c, methodName, value, true);
			}
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}
	}

	public class Component : Object
	{
		[NonSerialized] internal GameObject m_GameObject;
		[NonSerialized] internal bool m_Awoken;
		[NonSerialized] internal bool m_Started;
		[NonSerialized] internal bool m_EnableCalled;

		public GameObject gameObject { get { return m_GameObject; } }

		public Transform transform { get { return m_GameObject.transform; } }

		public string tag { get { return m_GameObject.tag; } set { m_GameObject.tag = value; } }

		public T GetComponent<T>() { return m_GameObject.GetComponent<T>(); }

		public T[] GetComponents<T>() { return m_GameObject.GetComponents<T>(); }

		public T GetComponentInChildren<T>() { return m_GameObject.GetComponentInChildren<T>(); }

		public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return m_GameObject.GetComponentsInChildren<T>(includeInactive); }

		public void SendMessage(string methodName, SendMessageOptions options) { m_GameObject.SendMessage(methodName, options); }

		public void SendMessage(string methodName, object value, SendMessageOptions options = SendMessageOptions.RequireReceiver) { m_GameObject.SendMessage(methodName, value, options); }
	}

	public class Behaviour : Component
	{
		bool m_Enabled = true;

		public bool enabled
		{
			get { return m_Enabled; }
			set
			{
				if (m_Enabled == value)
					return;
				m_Enabled = value;
				Engine.EnabledChanged(this);
			}
		}

		public bool isActiveAndEnabled { get { return m_Enabled && m_GameObject != null && m_GameObject.activeInHierarchy; } }
	}

	public class MonoBehaviour : Behaviour
	{
		/// <summary>
		/// In this stub it starts false, unlike Unity, where it is true by default.
		/// </summary>
		public bool useGUILayout { get; set; }

		public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine); }

		public void StopAllCoroutines() { Engine.StopCoroutines(this); }

		public static void print(object message) { Debug.Log(message); }
	}
}
