// The engine's stand-in: Transform (parent, children, local and world placement) and RectTransform.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component, IEnumerable
	{
		internal Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		Vector3 localPos;
		Quaternion localRot = Quaternion.identity;
		Vector3 localScl = Vector3.one;

		public Transform parent { get { return parentTransform; } set { SetParent(value, true); } }
		public Transform root { get { var t = this; while (t.parentTransform != null) t = t.parentTransform; return t; } }
		public int childCount { get { return children.Count; } }
		public bool hasChanged { get; set; }

		public void SetParent(Transform p) { SetParent(p, true); }
		public void SetParent(Transform p, bool worldPositionStays)
		{
			if (p == parentTransform) return;
			Vector3 pos = position; Quaternion rot = rotation; Vector3 scl = lossyScale;
			DetachFromParent();
			parentTransform = p;
			if (p != null) p.children.Add(this);
			else if (!go.asset) SceneRegistry.Roots.Add(go);
			if (worldPositionStays)
			{
				position = pos; rotation = rot;
				var ps = p != null ? p.lossyScale : Vector3.one;
				localScl = new Vector3(ps.x != 0 ? scl.x / ps.x : scl.x, ps.y != 0 ? scl.y / ps.y : scl.y, ps.z != 0 ? scl.z / ps.z : scl.z);
			}
			Lifecycle.Refresh(go);
		}
		internal void DetachFromParent()
		{
			if (parentTransform != null) parentTransform.children.Remove(this);
			else SceneRegistry.Roots.Remove(go);
			parentTransform = null;
		}
		public void DetachChildren() { foreach (var c in children.ToArray()) c.SetParent(null); }
		/// <summary>
		/// An index out of range throws the list's ArgumentOutOfRangeException here. Unity throws
		/// its own UnityException.
		/// </summary>
		public Transform GetChild(int index) { return children[index]; }
		public int GetSiblingIndex() { return parentTransform != null ? parentTransform.children.IndexOf(this) : SceneRegistry.Roots.IndexOf(go); }
		public void SetSiblingIndex(int index)
		{
			var list = parentTransform != null ? parentTransform.children : null;
			// A root object keeps its place here, because its list is never reordered. Unity
			// reorders the scene's root objects.
			if (list == null) return;
			list.Remove(this);
			list.Insert(Mathf.Clamp(index, 0, list.Count), this);
		}
		public void SetAsFirstSibling() { SetSiblingIndex(0); }
		public void SetAsLastSibling() { SetSiblingIndex(int.MaxValue); }
		public bool IsChildOf(Transform p) { for (var t = this; t != null; t = t.parentTransform) if (t == p) return true; return false; }
		public Transform Find(string n)
		{
			var t = this;
			foreach (var part in n.Split('/'))
			{
				Transform next = null;
				if (part == "..") next = t.parentTransform;
				else foreach (var c in t.children) if (c.go.name == part) { next = c; break; }
				if (next == null) return null;
				t = next;
			}
			return t;
		}
		public Transform FindChild(string n) { return Find(n); }
		public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }

		/// <summary>
		/// hasChanged is set only by this transform's own local setters, not when a parent moves.
		/// Unity also flags the children when the parent changes.
		/// </summary>
		public Vector3 localPosition { get { return localPos; } set { localPos = value; hasChanged = true; } }
		public Quaternion localRotation { get { return localRot; } set { localRot = value; hasChanged = true; } }
		public Vector3 localScale { get { return localScl; } set { localScl = value; hasChanged = true; } }
		public Vector3 localEulerAngles { get { return localRot.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }
		public Vector3 position
		{
			get { return parentTransform != null ? parentTransform.TransformPoint(localPos) : localPos; }
			set { localPosition = parentTransform != null ? parentTransform.InverseTransformPoint(value) : value; }
		}
		public Quaternion rotation
		{
			get { return parentTransform != null ? parentTransform.rotation * localRot : localRot; }
			set { localRotation = parentTransform != null ? Quaternion.Inverse(parentTransform.rotation) * value : value; }
		}
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 lossyScale { get { return parentTransform != null ? Vector3.Scale(parentTransform.lossyScale, localScl) : localScl; } }
		public Vector3 right { get { return rotation * Vector3.right; } set { rotation = Quaternion.FromToRotation(Vector3.right, value); } }
		public Vector3 up { get { return rotation * Vector3.up; } set { rotation = Quaternion.FromToRotation(Vector3.up, value); } }
		public Vector3 forward { get { return rotation * Vector3.forward; } set { rotation = Quaternion.LookRotation(value); } }

		public void SetPositionAndRotation(Vector3 p, Quaternion r) { position = p; rotation = r; }
		public void Translate(Vector3 t) { Translate(t, Space.Self); }
		public void Translate(Vector3 t, Space relativeTo) { position += relativeTo == Space.World ? t : TransformDirection(t); }
		public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z)); }
		public void Translate(Vector3 t, Transform relativeTo) { position += relativeTo != null ? relativeTo.TransformDirection(t) : t; }
		public void Rotate(Vector3 eulers) { Rotate(eulers, Space.Self); }
		public void Rotate(Vector3 eulers, Space relativeTo)
		{
			var q = Quaternion.Euler(eulers);
			if (relativeTo == Space.Self) localRotation = localRot * q;
			else rotation = q * rotation;
		}
		public void Rotate(float x, float y, float z) { Rotate(new Vector3(x, y, z)); }
		public void Rotate(Vector3 axis, float angle) { Rotate(axis, angle, Space.Self); }
		public void Rotate(Vector3 axis, float angle, Space relativeTo)
		{
			var q = Quaternion.AngleAxis(angle, axis);
			if (relativeTo == Space.Self) localRotation = localRot * q;
			else rotation = q * rotation;
		}
		public void LookAt(Transform target) { LookAt(target.position); }
		public void LookAt(Vector3 worldPosition) { LookAt(worldPosition, Vector3.up); }
		public void LookAt(Vector3 worldPosition, Vector3 worldUp) { var d = worldPosition - position; if (d != Vector3.zero) rotation = Quaternion.LookRotation(d, worldUp); }
		public void LookAt(Transform target, Vector3 worldUp) { LookAt(target.position, worldUp); }

		public Vector3 TransformPoint(Vector3 p)
		{
			var local = localPos + localRot * Vector3.Scale(localScl, p);
			return parentTransform != null ? parentTransform.TransformPoint(local) : local;
		}
		public Vector3 TransformPoint(float x, float y, float z) { return TransformPoint(new Vector3(x, y, z)); }
		public Vector3 InverseTransformPoint(Vector3 p)
		{
			var local = parentTransform != null ? parentTransform.InverseTransformPoint(p) : p;
			return Divide(Quaternion.Inverse(localRot) * (local - localPos), localScl);
		}
		public Vector3 InverseTransformPoint(float x, float y, float z) { return InverseTransformPoint(new Vector3(x, y, z)); }
		public Vector3 TransformDirection(Vector3 d) { return rotation * d; }
		public Vector3 TransformVector(Vector3 v) { return rotation * Vector3.Scale(lossyScale, v); }

		static Vector3 Divide(Vector3 v, Vector3 s)
		{
			return new Vector3(s.x != 0 ? v.x / s.x : 0, s.y != 0 ? v.y / s.y : 0, s.z != 0 ? v.z / s.z : 0);
		}

		internal override void DestroyNow() { if (go != null) go.DestroyNow(); else destroyed = true; }
	}

	public enum Space { World = 0, Self = 1 }

	// Every GameObject of the stand-in carries a RectTransform (UI and scene objects alike).
	public class RectTransform : Transform
	{
		public enum Axis { Horizontal = 0, Vertical = 1 }

		public Vector2 anchorMin { get; set; } = new Vector2(0.5f, 0.5f);
		public Vector2 anchorMax { get; set; } = new Vector2(0.5f, 0.5f);
		public Vector2 pivot { get; set; } = new Vector2(0.5f, 0.5f);
		public Vector2 sizeDelta { get; set; } = new Vector2(100f, 100f);
		/// <summary>
		/// anchoredPosition is simply localPosition here. Unity measures it from the anchor
		/// reference point, and the two agree only when the anchors sit at the parent's pivot.
		/// </summary>
		public Vector2 anchoredPosition { get { return localPosition; } set { localPosition = new Vector3(value.x, value.y, localPosition.z); } }
		public Vector2 offsetMin
		{
			get { return anchoredPosition - Vector2.Scale(sizeDelta, pivot); }
			set { var d = value - offsetMin; sizeDelta -= d; anchoredPosition += Vector2.Scale(d, Vector2.one - pivot); }
		}
		public Vector2 offsetMax
		{
			get { return anchoredPosition + Vector2.Scale(sizeDelta, Vector2.one - pivot); }
			set { var d = value - offsetMax; sizeDelta += d; anchoredPosition += Vector2.Scale(d, pivot); }
		}
		public Rect rect
		{
			get
			{
				var parentSize = parentTransform is RectTransform p ? p.rect.size : Vector2.zero;
				var size = Vector2.Scale(parentSize, anchorMax - anchorMin) + sizeDelta;
				return new Rect(-pivot.x * size.x, -pivot.y * size.y, size.x, size.y);
			}
		}

		public void SetSizeWithCurrentAnchors(Axis axis, float size)
		{
			var parentSize = parentTransform is RectTransform p ? p.rect.size : Vector2.zero;
			var d = sizeDelta;
			int i = (int)axis;
			d[i] = size - parentSize[i] * (anchorMax[i] - anchorMin[i]);
			sizeDelta = d;
		}
		public void GetLocalCorners(Vector3[] corners)
		{
			var r = rect;
			corners[0] = new Vector3(r.xMin, r.yMin);
			corners[1] = new Vector3(r.xMin, r.yMax);
			corners[2] = new Vector3(r.xMax, r.yMax);
			corners[3] = new Vector3(r.xMax, r.yMin);
		}
		public void GetWorldCorners(Vector3[] corners)
		{
			GetLocalCorners(corners);
			for (int i = 0; i < 4; i++) corners[i] = TransformPoint(corners[i]);
		}
	}
}
