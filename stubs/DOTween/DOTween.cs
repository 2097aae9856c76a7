// Stand-in for DOTween (DG.Tweening): tweens stepped once a frame by the engine stand-in, on scaled
// time unless DOTween.defaultTimeScaleIndependent is set, times each tween's own timeScale. A tween
// takes its start value on its first step, eases it with the given Ease, calls OnComplete once at the
// end, and is dropped silently when killed or when its target is destroyed.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
	public enum Ease { Unset, Linear, InQuad, OutQuad, InOutQuad }

	public delegate void TweenCallback();

	public class Tween
	{
		public float timeScale = 1;
		internal object m_Target;
		internal float m_Duration, m_Elapsed;
		internal Ease m_Ease = Ease.OutQuad;
		internal TweenCallback m_OnComplete;
		internal Func<Action<float>> m_Begin;
		internal Action<float> m_Update;
		internal bool m_Active = true;

		internal float Eased(float t)
		{
			switch (m_Ease)
			{
				case Ease.Linear: return t;
				case Ease.InQuad: return t * t;
				case Ease.InOutQuad: return t < 0.5f ? 2 * t * t : 1 - 2 * (1 - t) * (1 - t);
				default: return 1 - (1 - t) * (1 - t);
			}
		}

		internal void Step(float dt)
		{
			if (m_Update == null)
				m_Update = m_Begin();
			m_Elapsed += dt * timeScale;
			bool done = m_Elapsed >= m_Duration;
			m_Update(done ? 1 : Eased(m_Elapsed / m_Duration));
			if (done)
				Complete();
		}

		internal void Complete()
		{
			m_Active = false;
			if (m_OnComplete != null)
				m_OnComplete();
		}
	}

	public class Tweener : Tween { }

	public static class DOTween
	{
		static List<Tween> s_Tweens = new List<Tween>();

		public static bool defaultTimeScaleIndependent { get; set; }

		/// <summary>
		/// An empty body in this stub, whereas DOTween's Init sets up its engine and settings.
		/// </summary>
		public static void Init() { }

		internal static Tweener To(object target, float duration, Func<Action<float>> begin)
		{
			Tweener tween = new Tweener { m_Target = target, m_Duration = duration, m_Begin = begin };
			if (duration <= 0)
			{
				// A zero-length tween applies its end value at once and completes on the next step.
				tween.m_Update = begin();
				tween.m_Update(1);
			}
			s_Tweens.Add(tween);
			return tween;
		}

		internal static void Step()
		{
			// The flag is read again on every step, so changing it affects tweens already running;
			// in DOTween it only applies to tweens created after it is set.
			float dt = defaultTimeScaleIndependent ? Time.unscaledDeltaTime : Time.deltaTime;
			foreach (Tween tween in s_Tweens.ToArray())
			{
				if (!tween.m_Active)
					continue;
				if (tween.m_Target is UnityEngine.Object o && o == null)
				{
					tween.m_Active = false;
					continue;
				}
				tween.Step(dt);
			}
			s_Tweens.RemoveAll(t => !t.m_Active);
		}

		internal static void KillAll() { s_Tweens.Clear(); }
	}

	class TweenWait : YieldInstruction
	{
		internal Tween m_Tween;
		internal override bool KeepWaiting { get { return m_Tween.m_Active; } }
	}

	public static class TweenSettingsExtensions
	{
		public static T SetEase<T>(this T t, Ease ease) where T : Tween
		{
			t.m_Ease = ease;
			return t;
		}

		public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
		{
			t.m_OnComplete = action;
			return t;
		}
	}

	public static class TweenExtensions
	{
		public static void Kill(this Tween t, bool complete = false)
		{
			if (t == null || !t.m_Active)
				return;
			if (complete)
			{
				if (t.m_Update == null)
					t.m_Update = t.m_Begin();
				t.m_Update(1);
				t.Complete();
			}
			t.m_Active = false;
		}

		public static YieldInstruction WaitForCompletion(this Tween t) { return new TweenWait { m_Tween = t }; }
	}

	public static class ShortcutExtensions
	{
		public static Tweener DOFade(this Graphic target, float endValue, float duration)
		{
			return DOTween.To(target, duration, () => {
				float from = target.color.a;
				return t => { Color c = target.color; c.a = from + (endValue - from) * t; target.color = c; };
			});
		}

		/// <summary>
		/// The snapping argument is ignored in this stub; in DOTween, true rounds the moved values
		/// to integers.
		/// </summary>
		public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration, bool snapping = false)
		{
			return DOTween.To(target, duration, () => {
				float from = target.localPosition.x;
				return t => { Vector3 p = target.localPosition; p.x = from + (endValue - from) * t; target.localPosition = p; };
			});
		}

		public static Tweener DOMoveY(this Transform target, float endValue, float duration)
		{
			return DOTween.To(target, duration, () => {
				float from = target.position.y;
				return t => { Vector3 p = target.position; p.y = from + (endValue - from) * t; target.position = p; };
			});
		}

		public static Tweener DOMove(this Transform target, Vector3 endValue, float duration)
		{
			return DOTween.To(target, duration, () => {
				Vector3 from = target.position;
				return t => target.position = Vector3.LerpUnclamped(from, endValue, t);
			});
		}

		public static Tweener DOScale(this Transform target, float endValue, float duration)
		{
			return target.DOScale(new Vector3(endValue, endValue, endValue), duration);
		}

		public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
		{
			return DOTween.To(target, duration, () => {
				Vector3 from = target.localScale;
				return t => target.localScale = Vector3.LerpUnclamped(from, endValue, t);
			});
		}

		// Shakes within strength, fading out, and ends where it started.
		public static Tweener DOShakePosition(this Transform target, float duration, float strength = 1, int vibrato = 10, float randomness = 90, bool snapping = false)
		{
			Tweener tween = DOTween.To(target, duration, () => {
				Vector3 from = target.localPosition;
				return t => {
					float reach = strength * (1 - t);
					// Vibrato, randomness and snapping are ignored here, and each step takes a
					// fresh random x and y offset, whereas DOTween uses vibrato and randomness to
					// shape the shake.
					target.localPosition = t >= 1 ? from : from + new Vector3(UnityEngine.Random.Range(-reach, reach), UnityEngine.Random.Range(-reach, reach), 0);
				};
			});
			tween.m_Ease = Ease.Linear;
			return tween;
		}

		public static Tweener DOOrthoSize(this Camera target, float endValue, float duration)
		{
			return DOTween.To(target, duration, () => {
				float from = target.orthographicSize;
				return t => target.orthographicSize = from + (endValue - from) * t;
			});
		}

		public static Tweener DOAnchorPosX(this RectTransform target, float endValue, float duration)
		{
			return DOTween.To(target, duration, () => {
				float from = target.anchoredPosition.x;
				return t => target.anchoredPosition = new Vector2(from + (endValue - from) * t, target.anchoredPosition.y);
			});
		}
	}
}
