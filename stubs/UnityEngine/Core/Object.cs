// The engine's stand-in: Object, the root of every engine object (destroyed objects compare equal to null).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		static int nextId;
		readonly int id = ++nextId;
		internal bool destroyed { get; set; }
		string objectName = "";

		public virtual string name { get { return objectName; } set { objectName = value ?? ""; } }

		public int GetInstanceID() { return id; }
		public override int GetHashCode() { return id; }
		public override bool Equals(object other) { if (ReferenceEquals(other, null)) return destroyed; var o = other as Object; return !ReferenceEquals(o, null) && this == o; }
		public override string ToString() { return name + " (" + GetType().FullName + ")"; }

		static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
		public static implicit operator bool(Object o) { return !IsNull(o); }
		public static bool operator ==(Object a, Object b)
		{
			bool an = IsNull(a), bn = IsNull(b);
			if (an || bn) return an && bn;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public static void Destroy(Object obj) { Destroy(obj, 0f); }
		public static void Destroy(Object obj, float t) { if (!IsNull(obj)) EngineHost.QueueDestroy(obj, t); }
		public static void DestroyImmediate(Object obj) { DestroyImmediate(obj, false); }
		/// <summary>
		/// allowDestroyingAssets is ignored here, so assets are destroyed like any other object.
		/// Unity refuses to destroy an asset unless that flag is true.
		/// </summary>
		public static void DestroyImmediate(Object obj, bool allowDestroyingAssets) { if (!IsNull(obj)) obj.DestroyNow(); }
		public static void DontDestroyOnLoad(Object target)
		{
			var go = target as GameObject ?? (target as Component)?.gameObject;
			if (go != null) go.transform.root.gameObject.dontDestroy = true;
		}

		internal virtual void DestroyNow() { destroyed = true; }

		public static T Instantiate<T>(T original) where T : Object { return (T)Instantiate((Object)original); }
		public static T Instantiate<T>(T original, Transform parent) where T : Object { return (T)Instantiate((Object)original, parent, false); }
		public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object { return (T)Instantiate((Object)original, parent, worldPositionStays); }
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object { return (T)Instantiate((Object)original, position, rotation); }
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object { return (T)Instantiate((Object)original, position, rotation, parent); }
		public static Object Instantiate(Object original) { return Cloner.Clone(original, null, false, null, null); }
		public static Object Instantiate(Object original, Transform parent) { return Cloner.Clone(original, parent, false, null, null); }
		public static Object Instantiate(Object original, Transform parent, bool instantiateInWorldSpace) { return Cloner.Clone(original, parent, instantiateInWorldSpace, null, null); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Cloner.Clone(original, null, false, position, rotation); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation, Transform parent) { return Cloner.Clone(original, parent, false, position, rotation); }

		public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
		public static T FindObjectOfType<T>(bool includeInactive) where T : Object { return (T)FindObjectOfType(typeof(T), includeInactive); }
		public static Object FindObjectOfType(Type type) { return FindObjectOfType(type, false); }
		public static Object FindObjectOfType(Type type, bool includeInactive)
		{
			var all = FindObjectsOfType(type, includeInactive);
			return all.Length > 0 ? all[0] : null;
		}
		public static Object[] FindObjectsOfType(Type type, bool includeInactive)
		{
			var found = new List<Object>();
			foreach (var root in SceneRegistry.Roots.ToArray())
				foreach (var go in root.Walk())
				{
					if (!includeInactive && !go.activeInHierarchy) continue;
					if (type.IsInstanceOfType(go)) found.Add(go);
					foreach (var c in go.components) if (type.IsInstanceOfType(c)) found.Add(c);
				}
			return found.ToArray();
		}
	}

	// The objects of the running scene: root GameObjects in creation order.
	internal static class SceneRegistry
	{
		public static readonly List<GameObject> Roots = new List<GameObject>();
	}
}
