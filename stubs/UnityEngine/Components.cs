// Stand-in for Unity's built-in components and assets: Camera (orthographic), audio (a source plays
// until its clip's length has passed, or loops), Animator (named clips with lengths, timed events sent
// with SendMessage and one optional linear motion), plain 2D physics (axis-aligned boxes, gravity,
// trigger messages), and data holders for sprites, textures, particles, joints and wheels. Nothing is
// rendered or heard.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public Color backgroundColor = Color.black;
		public float orthographicSize = 5;
		public Rect pixelRect = new Rect(0, 0, Screen.width, Screen.height);

		// The first active camera tagged MainCamera.
		public static Camera main
		{
			get
			{
				foreach (GameObject go in Engine.s_Objects)
				{
					Camera cam = go.GetComponent<Camera>();
					if (cam != null && go.tag == "MainCamera" && cam.isActiveAndEnabled)
						return cam;
				}
				return null;
			}
		}

		/// <summary>
		/// Every camera is treated as orthographic, unrotated and covering the whole screen, and
		/// screen.z is kept as the world z, whereas Unity takes z as a distance in front of the
		/// camera. With orthographicSize 5 and a screen 1080 pixels high, one pixel is 10/1080
		/// world units.
		/// </summary>
		public Vector3 ScreenToWorldPoint(Vector3 screen)
		{
			float unitsPerPixel = 2 * orthographicSize / Screen.height;
			Vector3 p = transform.position;
			return new Vector3(p.x + (screen.x - Screen.width / 2f) * unitsPerPixel, p.y + (screen.y - Screen.height / 2f) * unitsPerPixel, screen.z);
		}

		/// <summary>
		/// The returned z is world.z unchanged, whereas Unity gives the point's distance from the
		/// camera.
		/// </summary>
		public Vector3 WorldToScreenPoint(Vector3 world)
		{
			float pixelsPerUnit = Screen.height / (2 * orthographicSize);
			Vector3 p = transform.position;
			return new Vector3(Screen.width / 2f + (world.x - p.x) * pixelsPerUnit, Screen.height / 2f + (world.y - p.y) * pixelsPerUnit, world.z);
		}
	}

	public class AudioClip : Object
	{
		public float length { get; set; }
	}

	public class AudioListener : Behaviour
	{
		public static float volume = 1;
		public static bool pause;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public float pitch = 1;
		public bool loop;
		public bool playOnAwake = true;
		public bool ignoreListenerPause;
		float m_Position;
		bool m_Playing;

		public bool isPlaying { get { return m_Playing; } }

		public void Play()
		{
			m_Playing = clip != null;
			m_Position = 0;
			if (clip != null)
				Engine.Log("[Audio] play " + clip.name + (loop ? " (loop)" : ""));
		}

		public void Stop() { m_Playing = false; }

		void OnEnable()
		{
			if (playOnAwake && clip != null)
				Play();
		}

		void OnDisable() { m_Playing = false; }

		internal void Step()
		{
			if (!m_Playing || (AudioListener.pause && !ignoreListenerPause))
				return;
			m_Position += Time.unscaledDeltaTime * pitch;
			if (m_Position >= clip.length)
			{
				if (loop && clip.length > 0)
					m_Position -= clip.length;
				else
					m_Playing = false;
			}
		}
	}

	public class AnimationEvent
	{
		public float time;
		public string functionName;
	}

	public class AnimationClip : Object
	{
		public float length;
		public bool loop;
		public List<AnimationEvent> events = new List<AnimationEvent>();
		// One plain motion: the animated object's local position from motionFrom to motionTo over the clip.
		public bool hasMotion;
		public Vector3 motionFrom, motionTo;
	}

	public class RuntimeAnimatorController : Object
	{
		public AnimationClip[] animationClips = new AnimationClip[0];
		/// <summary>Trigger name to the clip it plays.</summary>
		public Dictionary<string, string> triggers = new Dictionary<string, string>();
	}

	public enum AnimatorUpdateMode { Normal, AnimatePhysics, UnscaledTime }

	public class Animator : Behaviour
	{
		public RuntimeAnimatorController runtimeAnimatorController;
		public float speed = 1;
		public AnimatorUpdateMode updateMode = AnimatorUpdateMode.Normal;
		AnimationClip m_Clip;
		float m_Time;
		bool m_Playing;

		/// <summary>Name of the clip playing or last played.</summary>
		public string currentState { get { return m_Clip != null ? m_Clip.name : null; } }

		AnimationClip FindClip(string stateName)
		{
			if (runtimeAnimatorController != null)
				foreach (AnimationClip clip in runtimeAnimatorController.animationClips)
					if (clip.name == stateName)
						return clip;
			return null;
		}

		public void Play(string stateName) { Play(stateName, -1, 0); }

		public void Play(string stateName, int layer, float normalizedTime)
		{
			AnimationClip clip = FindClip(stateName);
			if (clip == null)
			{
				Debug.LogWarning("Animator.GotoState: State could not be found: " + stateName);
				return;
			}
			m_Clip = clip;
			m_Time = normalizedTime * clip.length;
			m_Playing = true;
			ApplyMotion();
		}

		/// <summary>
		/// The mapped clip starts at once, whereas in Unity a trigger only sets a parameter that
		/// the controller's transitions consume on its next update.
		/// </summary>
		public void SetTrigger(string name)
		{
			string state;
			if (runtimeAnimatorController != null && runtimeAnimatorController.triggers.TryGetValue(name, out state))
				Play(state);
		}

		public void SetTime(double time) { m_Time = (float)time; }

		public void Stop() { m_Playing = false; }

		// Enabling the object starts the controller's first clip, its default state.
		void OnEnable()
		{
			if (runtimeAnimatorController != null && runtimeAnimatorController.animationClips.Length > 0 && gameObject.activeInHierarchy && !m_Playing)
				Play(runtimeAnimatorController.animationClips[0].name);
		}

		void OnDisable() { m_Playing = false; }

		internal void Step()
		{
			if (!m_Playing || m_Clip == null)
				return;
			float dt = (updateMode == AnimatorUpdateMode.UnscaledTime ? Time.unscaledDeltaTime : Time.deltaTime) * speed;
			float from = m_Time;
			m_Time += dt;
			AnimationClip clip = m_Clip;
			bool wrapped = clip.loop && clip.length > 0 && m_Time >= clip.length;
			foreach (AnimationEvent e in clip.events.ToArray())
			{
				bool passed = (e.time > from || (from == 0 && e.time == 0 && dt > 0)) && e.time <= m_Time;
				if (wrapped && e.time <= m_Time - clip.length)
					passed = true;
				if (passed && m_Clip == clip)
					gameObject.SendMessage(e.functionName, null, SendMessageOptions.RequireReceiver);
			}
			if (m_Clip != clip)
				return;
			if (wrapped)
				m_Time -= clip.length;
			else if (m_Time >= clip.length)
			{
				m_Time = clip.length;
				m_Playing = false;
			}
			ApplyMotion();
		}

		void ApplyMotion()
		{
			if (m_Clip != null && m_Clip.hasMotion && m_Clip.length > 0)
				transform.localPosition = Vector3.Lerp(m_Clip.motionFrom, m_Clip.motionTo, m_Time / m_Clip.length);
		}
	}

	public class Sprite : Object { }

	public class Texture : Object
	{
		/// <summary>
		/// These stay 256 by 256 unless set, whereas Unity reports the size of the loaded texture.
		/// </summary>
		public int width = 256;
		public int height = 256;
	}

	public class Material : Object { }

	public class Renderer : Component { }

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
	}

	public class ParticleSystem : Component
	{
		public struct ShapeModule
		{
			public float radius;
		}

		public ShapeModule shape = new ShapeModule { radius = 1 };
		public float startLifetime = 5;
		public float startSpeed = 5;
	}

	public class CanvasGroup : Component
	{
		public float alpha = 1;
	}

	public class Collider : Component { }

	public class WheelCollider : Collider
	{
		public float motorTorque;
		public float brakeTorque;
	}

	public struct JointMotor2D
	{
		public float motorSpeed { get; set; }
		public float maxMotorTorque { get; set; }
	}

	public class WheelJoint2D : Behaviour
	{
		public JointMotor2D motor;
	}

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public float angularVelocity;
		public float angularDrag = 0.05f;
		public bool isKinematic;
		public float gravityScale = 1;
	}

	public class Collider2D : Behaviour
	{
		public bool isTrigger;
		public Vector2 offset;

		public Rigidbody2D attachedRigidbody
		{
			get
			{
				for (Transform t = transform; t != null; t = t.parent)
				{
					Rigidbody2D body = t.GetComponent<Rigidbody2D>();
					if (body != null)
						return body;
				}
				return null;
			}
		}

		internal virtual Vector2 LocalSize { get { return Vector2.one; } }

		internal bool Collides { get { return isActiveAndEnabled && !m_Destroyed; } }

		// The world box: position, scale, size and offset, axis-aligned.
		internal void Bounds(out Vector2 min, out Vector2 max)
		{
			// LocalSize gives a 1 by 1 box to any collider that does not override it,
			// PolygonCollider2D included, whereas Unity uses the polygon's own points and the
			// object's rotation.
			Vector3 s = transform.lossyScale;
			Vector3 p = transform.position;
			Vector2 size = LocalSize;
			float cx = p.x + offset.x * s.x, cy = p.y + offset.y * s.y;
			float hx = Math.Abs(size.x * s.x) / 2, hy = Math.Abs(size.y * s.y) / 2;
			min = new Vector2(cx - hx, cy - hy);
			max = new Vector2(cx + hx, cy + hy);
		}

		public bool IsTouching(Collider2D collider)
		{
			// The answer is worked out from the current boxes on each call, and boxes whose edges
			// only meet count as touching, whereas Unity answers from the contacts found in its
			// last physics step.
			if (collider == null || !Collides || !collider.Collides)
				return false;
			Vector2 aMin, aMax, bMin, bMax;
			Bounds(out aMin, out aMax);
			collider.Bounds(out bMin, out bMax);
			return aMin.x <= bMax.x && bMin.x <= aMax.x && aMin.y <= bMax.y && bMin.y <= aMax.y;
		}

		public bool OverlapPoint(Vector2 point)
		{
			if (!Collides)
				return false;
			Vector2 min, max;
			Bounds(out min, out max);
			return point.x >= min.x && point.x <= max.x && point.y >= min.y && point.y <= max.y;
		}
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = Vector2.one;
		internal override Vector2 LocalSize { get { return size; } }
	}

	public class PolygonCollider2D : Collider2D { }

	public static class Physics2D
	{
		public static Vector2 gravity = new Vector2(0, -9.81f);
		static HashSet<(Collider2D, Collider2D)> s_Touching = new HashSet<(Collider2D, Collider2D)>();

		// Moves the bodies that are not kinematic, then sends the trigger messages.
		internal static void Step()
		{
			// This uses the frame's deltaTime and applies only gravity and velocity, leaving drag,
			// rotation and solid collisions unsimulated, whereas Unity steps its physics on the
			// fixed timestep and non-trigger colliders block each other.
			float dt = Time.deltaTime;
			List<Collider2D> colliders = new List<Collider2D>();
			foreach (GameObject go in Engine.s_Objects.ToArray())
			{
				if (!go.activeInHierarchy)
					continue;
				Rigidbody2D body = go.GetComponent<Rigidbody2D>();
				if (body != null && !body.isKinematic)
				{
					body.velocity = body.velocity + gravity * (body.gravityScale * dt);
					go.transform.position = go.transform.position + (Vector3)(body.velocity * dt);
				}
				colliders.AddRange(go.GetComponents<Collider2D>());
			}
			HashSet<(Collider2D, Collider2D)> now = new HashSet<(Collider2D, Collider2D)>();
			// A pair needs no Rigidbody2D here, whereas Unity reports trigger contacts only when
			// at least one of the two colliders has one.
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
					if ((colliders[i].isTrigger || colliders[j].isTrigger) && colliders[i].gameObject != colliders[j].gameObject && colliders[i].IsTouching(colliders[j]))
						now.Add((colliders[i], colliders[j]));
			foreach (var pair in now)
				Send(pair, s_Touching.Contains(pair) ? "OnTriggerStay2D" : "OnTriggerEnter2D");
			foreach (var pair in s_Touching)
				if (!now.Contains(pair))
					Send(pair, "OnTriggerExit2D");
			s_Touching = now;
		}

		static void Send((Collider2D a, Collider2D b) pair, string message)
		{
			if (!Object.IsNull(pair.a))
				pair.a.gameObject.SendMessage(message, pair.b, SendMessageOptions.DontRequireReceiver);
			if (!Object.IsNull(pair.b))
				pair.b.gameObject.SendMessage(message, pair.a, SendMessageOptions.DontRequireReceiver);
		}
	}
}
