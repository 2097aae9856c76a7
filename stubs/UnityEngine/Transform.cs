// Stand-in for Unity's Transform and RectTransform: a parent/child hierarchy whose world values come
// from the parents' translation, scale and rotation (rotation does not turn child positions).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		public Vector3 localPosition = Vector3.zero;
		public Vector3 localScale = Vector3.one;
		public Quaternion localRotation = Quaternion.identity;

		[NonSerialized] internal Transform m_Parent;
		[NonSerialized] internal List<Transform> m_Children = new List<Transform>();

		public Transform parent { get { return m_Parent; } set { SetParent(value); } }

		public Transform root { get { return m_Parent == null ? this : m_Parent.root; } }

		public int childCount { get { return m_Children.Count; } }

		public Transform GetChild(int index) { return m_Children[index]; }

		public Vector3 lossyScale
		{
			get { return m_Parent == null ? localScale : Vector3.Scale(m_Parent.lossyScale, localScale); }
		}

		public Vector3 position
		{
			get { return m_Parent == null ? localPosition : m_Parent.TransformPoint(localPosition); }
			set { localPosition = m_Parent == null ? value : m_Parent.InverseTransformPoint(value); }
		}

		public Quaternion rotation
		{
			get { return m_Parent == null ? localRotation : m_Parent.rotation * localRotation; }
			set { localRotation = m_Parent == null ? value : Quaternion.Inverse(m_Parent.rotation) * value; }
		}

		public Vector3 TransformPoint(Vector3 local) { return position + Vector3.Scale(lossyScale, local); }

		public Vector3 InverseTransformPoint(Vector3 world)
		{
			Vector3 s = lossyScale;
			Vector3 d = world - position;
			return new Vector3(s.x != 0 ? d.x / s.x : 0, s.y != 0 ? d.y / s.y : 0, s.z != 0 ? d.z / s.z : 0);
		}

		public void SetParent(Transform newParent) { SetParent(newParent, true); }

		public void SetParent(Transform newParent, bool worldPositionStays)
		{
			if (newParent == m_Parent)
				return;
			Vector3 worldPos = position;
			Vector3 worldScale = lossyScale;
			Quaternion worldRot = rotation;
			bool before = gameObject.activeInHierarchy;
			if (m_Parent != null)
				m_Parent.m_Children.Remove(this);
			m_Parent = newParent;
			if (newParent != null)
				newParent.m_Children.Add(this);
			if (worldPositionStays)
			{
				position = worldPos;
				rotation = worldRot;
				Vector3 ps = m_Parent == null ? Vector3.one : m_Parent.lossyScale;
				localScale = new Vector3(ps.x != 0 ? worldScale.x / ps.x : 0, ps.y != 0 ? worldScale.y / ps.y : 0, ps.z != 0 ? worldScale.z / ps.z : 0);
			}
			Engine.HierarchyActiveChanged(gameObject, before);
		}

		/// <summary>
		/// Compares only the names of direct children, so a path such as "a/b" gives null in this
		/// stub, while Unity's Find also follows slash-separated paths down the hierarchy.
		/// </summary>
		public Transform Find(string childName)
		{
			foreach (Transform child in m_Children)
				if (child.gameObject.name == childName)
					return child;
			return null;
		}
	}

	public class RectTransform : Transform
	{
		// The rect's size; the rect is centred on the pivot.
		public Vector2 sizeDelta = new Vector2(100, 100);

		public Rect rect { get { return new Rect(-sizeDelta.x / 2, -sizeDelta.y / 2, sizeDelta.x, sizeDelta.y); } }

		/// <summary>
		/// Just the local x and y in this stub; in Unity it is the pivot's offset from the anchors'
		/// reference point.
		/// </summary>
		public Vector2 anchoredPosition
		{
			get { return new Vector2(localPosition.x, localPosition.y); }
			set { localPosition = new Vector3(value.x, value.y, localPosition.z); }
		}

		// Bottom left, top left, top right, bottom right, in world space.
		public void GetWorldCorners(Vector3[] fourCornersArray)
		{
			Rect r = rect;
			fourCornersArray[0] = TransformPoint(new Vector3(r.xMin, r.yMin, 0));
			fourCornersArray[1] = TransformPoint(new Vector3(r.xMin, r.yMax, 0));
			fourCornersArray[2] = TransformPoint(new Vector3(r.xMax, r.yMax, 0));
			fourCornersArray[3] = TransformPoint(new Vector3(r.xMax, r.yMin, 0));
		}
	}

	public static class RectTransformUtility
	{
		public static Vector2 WorldToScreenPoint(Camera cam, Vector3 worldPoint)
		{
			return cam == null ? new Vector2(worldPoint.x, worldPoint.y) : (Vector2)cam.WorldToScreenPoint(worldPoint);
		}
	}
}
