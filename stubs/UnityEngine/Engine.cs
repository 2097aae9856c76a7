// Stand-in for the Unity player loop, not the engine: a deterministic frame loop that a host program
// (example/) or a test drives. Each Step is one frame of 1/60 s: scheduled work and scene activation,
// Start, the host's input, Update, coroutines, animators and audio, LateUpdate, tweens, 2D physics and
// triggers, destroys, then pending scene loads. Scenes are builders the host registers by name;
// prefabs are objects built inside Engine.Prefab and get no messages until instantiated.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
	public static class Engine
	{
		public const float FrameTime = 1f / 60f;

		internal static List<GameObject> s_Objects = new List<GameObject>();
		static List<Coroutine> s_Coroutines = new List<Coroutine>();
		static List<Object> s_DestroyQueue = new List<Object>();
		static Dictionary<string, Action> s_SceneBuilders = new Dictionary<string, Action>();
		static List<AsyncOperation> s_AsyncOps = new List<AsyncOperation>();
		static List<string> s_PendingLoads = new List<string>();
		static List<KeyValuePair<double, Action>> s_Later = new List<KeyValuePair<double, Action>>();
		static Dictionary<(Type, string), MethodInfo> s_Methods = new Dictionary<(Type, string), MethodInfo>();
		static int s_PrefabDepth;
		static int s_Deferred;
		static List<GameObject> s_DeferredCreated = new List<GameObject>();

		/// <summary>Every log line of this run (Debug.Log and the stand-ins' notes).</summary>
		public static List<string> LogLines = new List<string>();
		/// <summary>Where log lines are printed as they come; null prints nothing.</summary>
		public static TextWriter LogWriter = Console.Out;
		/// <summary>Set by Application.Quit.</summary>
		public static bool QuitRequested;

		public static IEnumerable<GameObject> Objects { get { return s_Objects.ToArray(); } }

		internal static void Log(string line)
		{
			LogLines.Add(line);
			if (LogWriter != null)
				LogWriter.WriteLine(line);
		}

		// ---- host API ----

		public static void RegisterScene(string name, Action build) { s_SceneBuilders[name] = build; }

		/// <summary>Loads a scene at once (the first scene, as the player does at start).</summary>
		public static void LoadFirstScene(string name) { LoadScene(name, false); }

		/// <summary>Builds a prefab: objects created inside get no messages and are not in any scene.</summary>
		public static GameObject Prefab(Func<GameObject> build)
		{
			s_PrefabDepth++;
			try { return build(); }
			finally { s_PrefabDepth--; }
		}

		public static void Run(float seconds, Action input = null)
		{
			int frames = (int)Math.Round(seconds / FrameTime);
			for (int i = 0; i < frames && !QuitRequested; i++)
				Step(i == 0 ? input : null);
		}

		/// <summary>One frame; input runs after Start and before Update, as the event system does.</summary>
		public static void Step(Action input = null)
		{
			Time.Advance();
			RunScheduled();
			ForEachBehaviour<MonoBehaviour>(mb => {
				if (!mb.m_Started && mb.m_Awoken)
				{
					mb.m_Started = true;
					Invoke(mb, "Start", null, false);
				}
			});
			if (input != null)
				input();
			ForEachBehaviour<MonoBehaviour>(mb => { if (mb.m_Started) Invoke(mb, "Update", null, false); });
			foreach (Coroutine co in s_Coroutines.ToArray())
				if (!co.m_Done && co.Ready())
					Advance(co);
			s_Coroutines.RemoveAll(co => co.m_Done);
			ForEachBehaviour<Animator>(a => a.Step());
			ForEachBehaviour<AudioSource>(a => a.Step());
			ForEachBehaviour<MonoBehaviour>(mb => { if (mb.m_Started) Invoke(mb, "LateUpdate", null, false); });
			DG.Tweening.DOTween.Step();
			// Unity runs FixedUpdate and 2D physics with its trigger messages in the fixed step
			// before Update, whereas this loop never calls FixedUpdate and steps physics once per
			// frame, after LateUpdate and the tweens.
			Physics2D.Step();
			DestroyPass();
			foreach (string scene in s_PendingLoads.ToArray())
				LoadScene(scene, false);
			s_PendingLoads.Clear();
			Input.EndFrame();
		}

		/// <summary>The application losing (true) or regaining (false) the foreground.</summary>
		public static void SetApplicationPause(bool paused)
		{
			ForEachBehaviour<MonoBehaviour>(mb => Invoke(mb, "OnApplicationFocus", !paused, false));
			ForEachBehaviour<MonoBehaviour>(mb => Invoke(mb, "OnApplicationPause", paused, false));
		}

		/// <summary>Destroys every object and clears time, input, scenes and pending work.</summary>
		public static void Reset()
		{
			foreach (GameObject go in s_Objects.ToArray())
				if (go.transform.parent == null)
					DestroyNow(go);
			s_Objects.Clear();
			s_Coroutines.Clear();
			s_DestroyQueue.Clear();
			s_SceneBuilders.Clear();
			s_AsyncOps.Clear();
			s_PendingLoads.Clear();
			s_Later.Clear();
			s_Deferred = 0;
			s_DeferredCreated.Clear();
			LogLines.Clear();
			QuitRequested = false;
			Time.Reset();
			Input.EndFrame();
			AudioListener.volume = 1;
			AudioListener.pause = false;
			// Random is seeded with 1 on every Reset so that runs repeat, whereas Unity seeds
			// Random from a varying value at startup.
			Random.InitState(1);
			DG.Tweening.DOTween.KillAll();
			PlayerPrefs.Reload();
		}

		// ---- scheduling ----

		internal static void Later(float seconds, Action action)
		{
			s_Later.Add(new KeyValuePair<double, Action>(Time.s_Realtime + seconds, action));
		}

		static void RunScheduled()
		{
			List<KeyValuePair<double, Action>> due = s_Later.FindAll(p => p.Key <= Time.s_Realtime + 1e-6);
			s_Later.RemoveAll(p => p.Key <= Time.s_Realtime + 1e-6);
			foreach (var p in due)
				Guard(p.Value);
			foreach (AsyncOperation op in s_AsyncOps.ToArray())
			{
				// Progress rises by 0.45 a frame, from 0 to 0.45 to 0.9, and on the third frame
				// the scene activates if allowed, so every load here takes the same number of
				// frames whatever the scene, whereas in Unity progress follows the real loading
				// work.
				if (op.progress < 0.9f)
					op.progress = Math.Min(0.9f, op.progress + 0.45f);
				else if (op.allowSceneActivation)
				{
					s_AsyncOps.Remove(op);
					LoadScene(op.m_Scene, op.m_Additive);
					op.progress = 1;
					op.isDone = true;
				}
			}
		}

		// ---- scenes ----

		internal static AsyncOperation LoadSceneAsync(string name, bool additive)
		{
			AsyncOperation op = new AsyncOperation { m_Scene = name, m_Additive = additive };
			s_AsyncOps.Add(op);
			return op;
		}

		internal static void LoadSceneNextFrame(string name) { s_PendingLoads.Add(name); }

		static void LoadScene(string name, bool additive)
		{
			Action build;
			if (!s_SceneBuilders.TryGetValue(name, out build))
			{
				Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings");
				return;
			}
			if (!additive)
			{
				foreach (GameObject go in s_Objects.ToArray())
					if (go.transform.parent == null && !go.m_DontDestroyOnLoad)
						DestroyNow(go);
			}
			Log("[Scene] loaded " + name + (additive ? " (additive)" : ""));
			BeginDeferred();
			try { build(); }
			finally { EndDeferred(); }
		}

		static void BeginDeferred() { s_Deferred++; }

		static void EndDeferred()
		{
			if (--s_Deferred > 0)
				return;
			GameObject[] created = s_DeferredCreated.ToArray();
			s_DeferredCreated.Clear();
			foreach (GameObject go in created)
				if (!go.m_Destroyed && go.activeInHierarchy)
					ActivateOne(go);
		}

		// ---- objects and messages ----

		internal static void Register(GameObject go)
		{
			if (s_PrefabDepth > 0)
			{
				go.m_IsPrefab = true;
				return;
			}
			s_Objects.Add(go);
			if (s_Deferred > 0)
				s_DeferredCreated.Add(go);
		}

		internal static void AttachComponent(GameObject go, Component c)
		{
			c.m_GameObject = go;
			if (c is Transform t && go.m_Components.Count > 0 && go.m_Components[0] is Transform old)
			{
				// A RectTransform takes the place of the plain Transform, as on a UI object.
				t.m_Parent = old.m_Parent;
				t.m_Children = old.m_Children;
				t.localPosition = old.localPosition;
				t.localScale = old.localScale;
				if (t.m_Parent != null)
					t.m_Parent.m_Children[t.m_Parent.m_Children.IndexOf(old)] = t;
				foreach (Transform child in t.m_Children)
					child.m_Parent = t;
				go.m_Components[0] = t;
				return;
			}
			go.m_Components.Add(c);
		}

		static bool Live(GameObject go) { return !go.m_IsPrefab && !go.m_Destroyed && s_Deferred == 0; }

		internal static void ComponentAdded(Component c)
		{
			if (Live(c.gameObject) && c.gameObject.activeInHierarchy)
				WakeAndEnable(c);
		}

		static void WakeAndEnable(Component c)
		{
			if (c.m_Destroyed || !c.gameObject.activeInHierarchy)
				return;
			if (!c.m_Awoken)
			{
				c.m_Awoken = true;
				Invoke(c, "Awake", null, false);
			}
			if (c is Behaviour b && b.enabled && !b.m_EnableCalled && !b.m_Destroyed && b.gameObject.activeInHierarchy)
			{
				b.m_EnableCalled = true;
				Invoke(b, "OnEnable", null, false);
			}
		}

		static void ActivateOne(GameObject go)
		{
			foreach (Component c in go.m_Components.ToArray())
				WakeAndEnable(c);
		}

		static void Activate(GameObject go)
		{
			if (!go.activeInHierarchy)
				return;
			ActivateOne(go);
			foreach (Transform child in go.transform.m_Children.ToArray())
				Activate(child.gameObject);
		}

		static void Deactivate(GameObject go)
		{
			foreach (Component c in go.m_Components.ToArray())
			{
				if (c is Behaviour b && b.m_EnableCalled)
				{
					b.m_EnableCalled = false;
					Invoke(b, "OnDisable", null, false);
				}
				if (c is MonoBehaviour mb)
					StopCoroutines(mb);
			}
			foreach (Transform child in go.transform.m_Children.ToArray())
				Deactivate(child.gameObject);
		}

		internal static void HierarchyActiveChanged(GameObject go, bool before)
		{
			if (!Live(go))
				return;
			bool after = go.activeInHierarchy;
			if (before && !after)
				Deactivate(go);
			else if (!before && after)
				Activate(go);
		}

		internal static void EnabledChanged(Behaviour b)
		{
			if (b.m_GameObject == null || !Live(b.gameObject) || !b.gameObject.activeInHierarchy || !b.m_Awoken)
				return;
			if (b.enabled && !b.m_EnableCalled)
			{
				b.m_EnableCalled = true;
				Invoke(b, "OnEnable", null, false);
			}
			else if (!b.enabled && b.m_EnableCalled)
			{
				b.m_EnableCalled = false;
				Invoke(b, "OnDisable", null, false);
			}
		}

		static void ForEachBehaviour<T>(Action<T> action) where T : Behaviour
		{
			foreach (GameObject go in s_Objects.ToArray())
			{
				if (go.m_Destroyed || !go.activeInHierarchy)
					continue;
				foreach (Component c in go.m_Components.ToArray())
					if (c is T b && b.enabled && !b.m_Destroyed && go.activeInHierarchy)
						action(b);
			}
		}

		/// <summary>Calls a message method by name (public or not, any base class); false when none.</summary>
		internal static bool Invoke(Component target, string name, object arg, bool sendMessage)
		{
			MethodInfo m = FindMethod(target.GetType(), name);
			if (m == null)
				return false;
			ParameterInfo[] ps = m.GetParameters();
			object[] args = ps.Length == 0 ? null : new object[] { arg };
			try
			{
				object result = m.Invoke(target, args);
				// Any message method that returns an IEnumerator is started as a coroutine here,
				// Update and LateUpdate included, whereas Unity accepts this for Start but reports
				// an error for Update.
				if (result is IEnumerator routine && target is MonoBehaviour mb)
					StartCoroutine(mb, routine);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException);
			}
			catch (ArgumentException e)
			{
				Debug.LogException(e);
			}
			return true;
		}

		static MethodInfo FindMethod(Type type, string name)
		{
			MethodInfo found;
			if (s_Methods.TryGetValue((type, name), out found))
				return found;
			for (Type t = type; t != null && t != typeof(Component); t = t.BaseType)
			{
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (m.Name == name && m.GetParameters().Length <= 1)
					{
						found = m;
						break;
					}
				}
				if (found != null)
					break;
			}
			s_Methods[(type, name)] = found;
			return found;
		}

		static void Guard(Action action)
		{
			try { action(); }
			catch (Exception e) { Debug.LogException(e); }
		}

		// ---- destroy ----

		internal static void QueueDestroy(Object obj)
		{
			if (!Object.IsNull(obj) && !s_DestroyQueue.Contains(obj))
				s_DestroyQueue.Add(obj);
		}

		static void DestroyPass()
		{
			while (s_DestroyQueue.Count > 0)
			{
				Object[] queue = s_DestroyQueue.ToArray();
				s_DestroyQueue.Clear();
				foreach (Object obj in queue)
				{
					if (obj is GameObject go)
						DestroyNow(go);
					else if (obj is Component c && !c.m_Destroyed && !(c is Transform))
						DestroyComponent(c);
				}
			}
		}

		static void DestroyComponent(Component c)
		{
			if (c is Behaviour b && b.m_EnableCalled)
			{
				b.m_EnableCalled = false;
				Invoke(b, "OnDisable", null, false);
			}
			if (c.m_Awoken)
				Invoke(c, "OnDestroy", null, false);
			if (c is MonoBehaviour mb)
				StopCoroutines(mb);
			c.m_Destroyed = true;
			c.gameObject.m_Components.Remove(c);
		}

		static void DestroyNow(GameObject go)
		{
			if (go.m_Destroyed)
				return;
			if (Live(go) && go.activeInHierarchy)
				Deactivate(go);
			MarkDestroyed(go);
			if (go.transform.m_Parent != null)
				go.transform.m_Parent.m_Children.Remove(go.transform);
		}

		static void MarkDestroyed(GameObject go)
		{
			foreach (Component c in go.m_Components.ToArray())
			{
				if (c.m_Awoken && !go.m_IsPrefab)
					Invoke(c, "OnDestroy", null, false);
				if (c is MonoBehaviour mb)
					StopCoroutines(mb);
			}
			foreach (Transform child in go.transform.m_Children.ToArray())
				MarkDestroyed(child.gameObject);
			foreach (Component c in go.m_Components)
				c.m_Destroyed = true;
			go.m_Destroyed = true;
			s_Objects.Remove(go);
		}

		// ---- instantiate ----

		internal static Object Clone(Object original)
		{
			GameObject srcRoot = original is GameObject g ? g : ((Component)original).gameObject;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			List<KeyValuePair<Component, Component>> pairs = new List<KeyValuePair<Component, Component>>();
			BeginDeferred();
			try
			{
				GameObject dstRoot = CloneHierarchy(srcRoot, null, map, pairs);
				dstRoot.name = srcRoot.name + "(Clone)";
				foreach (var p in pairs)
					CopyFields(p.Key, p.Value, p.Key.GetType(), map);
			}
			finally
			{
				EndDeferred();
			}
			return map[original];
		}

		static GameObject CloneHierarchy(GameObject src, Transform parent, Dictionary<Object, Object> map, List<KeyValuePair<Component, Component>> pairs)
		{
			GameObject dst = new GameObject(src.name);
			dst.m_ActiveSelf = src.m_ActiveSelf;
			dst.m_Tag = src.m_Tag;
			map[src] = dst;
			foreach (Component c in src.m_Components)
			{
				Component copy;
				if (c is Transform && c.GetType() == typeof(Transform))
					copy = dst.transform;
				else
				{
					copy = (Component)Activator.CreateInstance(c.GetType(), true);
					AttachComponent(dst, copy);
				}
				map[c] = copy;
				pairs.Add(new KeyValuePair<Component, Component>(c, copy));
			}
			if (parent != null)
				dst.transform.SetParent(parent, false);
			foreach (Transform child in src.transform.m_Children)
				CloneHierarchy(child.gameObject, dst.transform, map, pairs);
			return dst;
		}

		static void CopyFields(object src, object dst, Type type, Dictionary<Object, Object> map)
		{
			Assembly stubs = typeof(Engine).Assembly;
			for (Type t = type; t != null && t != typeof(Component) && t != typeof(object); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.IsNotSerialized || f.IsInitOnly || typeof(Delegate).IsAssignableFrom(f.FieldType))
						continue;
					if (t.Assembly != stubs && !f.IsPublic && f.GetCustomAttribute<SerializeField>() == null)
						continue;
					f.SetValue(dst, CloneValue(f.GetValue(src), map));
				}
			}
		}

		static object CloneValue(object value, Dictionary<Object, Object> map)
		{
			if (value == null)
				return null;
			if (value is Object o)
			{
				Object mapped;
				return map.TryGetValue(o, out mapped) ? mapped : o;
			}
			Type vt = value.GetType();
			if (vt.IsValueType || value is string)
				return value;
			if (value is Array array)
			{
				Array copy = Array.CreateInstance(vt.GetElementType(), array.Length);
				for (int i = 0; i < array.Length; i++)
					copy.SetValue(CloneValue(array.GetValue(i), map), i);
				return copy;
			}
			if (vt.IsGenericType && vt.GetGenericTypeDefinition() == typeof(List<>))
			{
				IList list = (IList)Activator.CreateInstance(vt);
				foreach (object item in (IList)value)
					list.Add(CloneValue(item, map));
				return list;
			}
			if (vt.IsSerializable && !(value is Delegate))
			{
				object copy = vt.GetConstructor(Type.EmptyTypes) != null ? Activator.CreateInstance(vt) : RuntimeHelpers.GetUninitializedObject(vt);
				CopyFields(value, copy, vt, map);
				return copy;
			}
			return value;
		}

		// ---- coroutines ----

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine == null)
				return null;
			if (!owner.gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.gameObject.name + "' is inactive!");
				return null;
			}
			Coroutine co = new Coroutine { m_Owner = owner };
			co.m_Stack.Push(routine);
			s_Coroutines.Add(co);
			Advance(co);
			return co;
		}

		internal static void StopCoroutines(MonoBehaviour owner)
		{
			foreach (Coroutine co in s_Coroutines)
				if (co.m_Owner == (object)owner)
					co.m_Done = true;
		}

		static void Advance(Coroutine co)
		{
			co.m_WaitOn = null;
			co.m_WaitFrame = -1;
			co.m_WaitTime = -1;
			while (!co.m_Done)
			{
				if (co.m_Owner.m_Destroyed)
				{
					co.m_Done = true;
					return;
				}
				if (co.m_Stack.Count == 0)
				{
					co.m_Done = true;
					return;
				}
				IEnumerator top = co.m_Stack.Peek();
				bool moved;
				try { moved = top.MoveNext(); }
				catch (Exception e)
				{
					Debug.LogException(e);
					co.m_Done = true;
					return;
				}
				if (co.m_Done)
					return;
				if (!moved)
				{
					co.m_Stack.Pop();
					continue;
				}
				object current = top.Current;
				if (current is IEnumerator nested)
				{
					co.m_Stack.Push(nested);
					continue;
				}
				if (current is WaitForSeconds wait)
					co.m_WaitTime = Time.s_Time + wait.m_Seconds;
				else if (current is YieldInstruction instruction)
					co.m_WaitOn = instruction;
				else
					co.m_WaitFrame = Time.frameCount + 1;
				return;
			}
		}
	}

	public class YieldInstruction
	{
		internal virtual bool KeepWaiting { get { return false; } }
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour m_Owner;
		internal Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
		internal bool m_Done;
		internal int m_WaitFrame = -1;
		internal double m_WaitTime = -1;
		internal YieldInstruction m_WaitOn;

		internal override bool KeepWaiting { get { return !m_Done; } }

		internal bool Ready()
		{
			if (m_WaitOn != null)
				return !m_WaitOn.KeepWaiting;
			if (m_WaitTime >= 0)
				return Time.s_Time + 1e-6 >= m_WaitTime;
			return Time.frameCount >= m_WaitFrame;
		}
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float m_Seconds;
		public WaitForSeconds(float seconds) { m_Seconds = seconds; }
	}

	public class AsyncOperation : YieldInstruction
	{
		internal string m_Scene;
		internal bool m_Additive;
		public bool allowSceneActivation { get; set; } = true;
		public float progress { get; internal set; }
		public bool isDone { get; internal set; }
		internal override bool KeepWaiting { get { return !isDone; } }
	}
}
