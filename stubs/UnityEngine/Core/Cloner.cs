// The engine's stand-in: Object.Instantiate (copies a GameObject tree with its components' serialized
// fields) and the blank placeholders that stand for prefabs, which are engine assets not written here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	internal static class Cloner
	{
		internal static Object Clone(Object original, Transform parent, bool worldStays, Vector3? position, Quaternion? rotation)
		{
			if (!original) throw new ArgumentException("The Object you want to instantiate is null.");
			var sourceGo = original as GameObject ?? (original as Component)?.gameObject;
			if (sourceGo == null)
			{
				var copy = (Object)Activator.CreateInstance(original.GetType(), true);
				CopyFields(original, copy, new Dictionary<Object, Object>());
				copy.name = original.name + "(Clone)";
				return copy;
			}
			var map = new Dictionary<Object, Object>();
			var clone = CopyTree(sourceGo, null, map);
			clone.name = sourceGo.name + "(Clone)";
			foreach (var pair in map)
				if (pair.Key is Component c && !(c is Transform)) CopyFields(c, pair.Value, map);
			var placeholder = sourceGo.IsPlaceholder;
			if (placeholder)
			{
				clone.placeholder = true;
				foreach (var c in map.Values.OfType<Component>().ToList()) Placeholders.FillFields(c, 0);
			}
			var t = clone.transform;
			t.localPosition = sourceGo.transform.localPosition;
			t.localRotation = sourceGo.transform.localRotation;
			t.localScale = sourceGo.transform.localScale;
			clone.asset = false;
			if (parent != null) t.SetParent(parent, worldStays);
			else { SceneRegistry.Roots.Add(clone); Lifecycle.Refresh(clone); }
			if (position.HasValue) t.position = position.Value;
			if (rotation.HasValue) t.rotation = rotation.Value;
			return map.TryGetValue(original, out var result) ? result : clone;
		}

		// Copies the GameObject and its children outside the scene: no Awake runs until it is placed.
		static GameObject CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			var g = new GameObject(source.name, true) { layer = source.layer, tag = source.tag, activeFlag = source.activeFlag, asset = parent == null, placeholder = source.placeholder };
			map[source] = g;
			var srcRect = (RectTransform)source.transform;
			var rect = (RectTransform)g.transform;
			map[srcRect] = rect;
			rect.anchorMin = srcRect.anchorMin; rect.anchorMax = srcRect.anchorMax; rect.pivot = srcRect.pivot; rect.sizeDelta = srcRect.sizeDelta;
			rect.localPosition = srcRect.localPosition; rect.localRotation = srcRect.localRotation; rect.localScale = srcRect.localScale;
			foreach (var c in source.components)
			{
				if (c is Transform || c.destroyed) continue;
				var copy = (Component)Activator.CreateInstance(c.GetType(), true);
				copy.go = g;
				if (c is Behaviour b) ((Behaviour)copy).enabled = b.enabled;
				g.components.Add(copy);
				map[c] = copy;
			}
			if (parent != null) { rect.parentTransform = parent; parent.children.Add(rect); }
			foreach (var child in source.transform.children) CopyTree(child.go, rect, map);
			foreach (var c in g.components) if (!(c is Transform)) Lifecycle.Attached(c, false);
			return g;
		}

		internal static IEnumerable<FieldInfo> SerializedFields(Type type)
		{
			for (var t = type; t != null && t != typeof(object) && t.Assembly != typeof(Object).Assembly; t = t.BaseType)
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute), false)) continue;
					if (f.IsPublic || f.IsDefined(typeof(SerializeField), true)) yield return f;
				}
		}

		static void CopyFields(object from, object to, Dictionary<Object, Object> map)
		{
			for (var t = from.GetType(); t != null && t != typeof(Component) && t != typeof(Object); t = t.BaseType)
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					bool engine = t.Assembly == typeof(Object).Assembly;
					if (f.IsInitOnly || (!engine && (f.IsDefined(typeof(NonSerializedAttribute), false) || !(f.IsPublic || f.IsDefined(typeof(SerializeField), true))))) continue;
					f.SetValue(to, Remap(f.GetValue(from), map, 0));
				}
		}

		static object Remap(object value, Dictionary<Object, Object> map, int depth)
		{
			switch (value)
			{
				case null: return null;
				case Object o: return map.TryGetValue(o, out var m) ? m : o;
				case string _: return value;
				case Array a:
					var arr = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
					for (int i = 0; i < a.Length; i++) arr.SetValue(Remap(a.GetValue(i), map, depth + 1), i);
					return arr;
				case IList list when value.GetType().IsGenericType && value.GetType().GetGenericTypeDefinition() == typeof(List<>):
					var copy = (IList)Activator.CreateInstance(value.GetType());
					foreach (var item in list) copy.Add(Remap(item, map, depth + 1));
					return copy;
			}
			var type = value.GetType();
			if (type.IsClass && type.IsDefined(typeof(SerializableAttribute), false) && depth < 8 && !typeof(Delegate).IsAssignableFrom(type) && type.GetConstructor(Type.EmptyTypes) != null)
			{
				var copy = Activator.CreateInstance(type);
				foreach (var f in SerializedFields(type)) f.SetValue(copy, Remap(f.GetValue(value), map, depth + 1));
				return copy;
			}
			return value;
		}
	}

	// Blank placeholders for engine assets (prefabs, art, sounds) that are not written.
	internal static class Placeholders
	{
		const int MaxDepth = 3;

		internal static GameObject Prefab(string name)
		{
			return new GameObject(name, true) { placeholder = true };
		}

		// On a placeholder, GetComponent of a project component adds it.
		internal static bool AddsOnDemand(Type type)
		{
			// A placeholder carries what the code asks of it: the project's behaviours, and the
			// engine's concrete components (Animation, MeshRenderer, ...) a prefab would hold.
			if (type.IsAbstract || type.ContainsGenericParameters || type == typeof(Transform) || type == typeof(RectTransform)) return false;
			return type.Assembly != typeof(Object).Assembly ? typeof(MonoBehaviour).IsAssignableFrom(type) : typeof(Component).IsAssignableFrom(type);
		}

		// Fills a project component's or asset's empty serialized fields: engine objects get blank ones (on a
		// component, new child GameObjects; on an asset, blank prefabs), strings, arrays, lists and
		// serializable classes get empty values, as the engine's loader would give.
		internal static void FillFields(Object target, int depth)
		{
			if (target.GetType().Assembly == typeof(Object).Assembly) return;
			var owner = (target as Component)?.gameObject;
			if (target is Component && owner == null) return;
			foreach (var f in Cloner.SerializedFields(target.GetType()))
			{
				var current = f.GetValue(target);
				if (current != null && !(current is Object o && !o)) continue;
				var value = Blank(f.FieldType, f.Name, owner, depth);
				if (value != null) f.SetValue(target, value);
			}
		}

		static object Blank(Type type, string name, GameObject owner, int depth)
		{
			if (type == typeof(string)) return "";
			if (type.IsArray) return Array.CreateInstance(type.GetElementType(), 0);
			if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)) return Activator.CreateInstance(type);
			if (type == typeof(GameObject) || type == typeof(Transform) || type == typeof(RectTransform)
				|| (typeof(Component).IsAssignableFrom(type) && !type.IsAbstract && !type.ContainsGenericParameters))
			{
				if (depth >= MaxDepth) return null;
				var child = new GameObject(name, true) { placeholder = true, asset = owner == null };
				if (owner != null)
				{
					child.transform.parentTransform = owner.transform;
					owner.transform.children.Add(child.transform);
				}
				if (type == typeof(GameObject)) return child;
				if (type == typeof(Transform) || type == typeof(RectTransform)) return child.transform;
				return child.Add(type, depth + 1, true);
			}
			if (typeof(ScriptableObject).IsAssignableFrom(type) && !type.IsAbstract && depth < MaxDepth)
			{
				var so = ScriptableObject.CreateInstance(type);
				so.name = name;
				FillFields(so, depth + 1);
				return so;
			}
			if (type == typeof(Sprite)) return Sprite.Blank(name);
			if (type == typeof(Texture) || type == typeof(Texture2D)) return new Texture2D(2, 2) { name = name };
			if (type == typeof(Material)) return new Material((Shader)null) { name = name };
			if (type == typeof(AudioClip)) return AudioClip.Create(name, 0, 1, 44100, false);
			if (type.IsClass && type.IsDefined(typeof(SerializableAttribute), false) && !typeof(Object).IsAssignableFrom(type) && !typeof(Delegate).IsAssignableFrom(type)
				&& type.GetConstructor(Type.EmptyTypes) != null && depth < MaxDepth)
				return Activator.CreateInstance(type);
			return null;
		}
	}
}
