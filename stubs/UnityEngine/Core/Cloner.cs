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
			clone.activeFlag |= sourceGo.template;
			clone.template = false;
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
			var g = new GameObject(source.name, true) { layer = source.layer, tag = source.tag, activeFlag = source.activeFlag, asset = parent == null, placeholder = source.placeholder, template = source.template };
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

		// A class's own instance fields, in declaration order.
		internal const BindingFlags Declared = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

		// A field the engine serializes: not readonly nor [NonSerialized], and public or [SerializeField].
		internal static bool Serialized(FieldInfo f)
		{
			return !f.IsInitOnly && !f.IsDefined(typeof(NonSerializedAttribute), false) && (f.IsPublic || f.IsDefined(typeof(SerializeField), true));
		}

		static readonly Dictionary<Type, FieldInfo[]> serializedFields = new Dictionary<Type, FieldInfo[]>();

		// The serialized fields of a type's project classes, the type's own first, then its bases' up to the engine's.
		internal static IReadOnlyList<FieldInfo> SerializedFields(Type type)
		{
			if (serializedFields.TryGetValue(type, out var found)) return found;
			var fields = new List<FieldInfo>();
			for (var t = type; t != null && t != typeof(object) && t.Assembly != typeof(Object).Assembly; t = t.BaseType)
				fields.AddRange(t.GetFields(Declared).Where(Serialized));
			found = fields.ToArray();
			serializedFields[type] = found;
			return found;
		}

		static void CopyFields(object from, object to, Dictionary<Object, Object> map)
		{
			for (var t = from.GetType(); t != null && t != typeof(Component) && t != typeof(Object); t = t.BaseType)
				foreach (var f in t.GetFields(Declared))
				{
					bool engine = t.Assembly == typeof(Object).Assembly;
					if (f.IsInitOnly || (!engine && !Serialized(f))) continue;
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
			// A serializable class is copied field by field; a serializable struct of the project's (a
			// value, so already a copy) gets its references into the copied tree remapped too.
			bool copied = type.IsClass ? type.GetConstructor(Type.EmptyTypes) != null && !typeof(Delegate).IsAssignableFrom(type)
				: !type.IsPrimitive && !type.IsEnum && type.Assembly != typeof(Object).Assembly && type.Assembly != typeof(object).Assembly;
			if (copied && type.IsDefined(typeof(SerializableAttribute), false) && depth < 8)
			{
				var copy = type.IsValueType ? value : Activator.CreateInstance(type);
				foreach (var f in SerializedFields(type)) f.SetValue(copy, Remap(f.GetValue(value), map, depth + 1));
				return copy;
			}
			return value;
		}
	}

	// Blank placeholders for engine assets (prefabs, art, sounds) that are not written.
	internal static class Placeholders
	{
		// Parts of parts are made this deep at once; deeper ones get their own parts when they wake.
		const int MaxDepth = 8;
		// No deeper than this in the tree: a part that holds its own type would never end.
		const int MaxTreeDepth = 24;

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

		// A component whose serialized parts all stand, under the same names, in a project component of
		// another kind that the placeholder holds is another form of that one (a chat panel's content
		// beside the chat dialog): a prefab holds one of the two.
		internal static bool OtherForm(GameObject holder, Type type)
		{
			var fields = Cloner.SerializedFields(type);
			return fields.Count > 0 && holder.components.Any(c => !c.destroyed && c.GetType().Assembly != typeof(Object).Assembly
				&& !type.IsInstanceOfType(c) && !c.GetType().IsAssignableFrom(type)
				&& fields.All(f => Cloner.SerializedFields(c.GetType()).Any(held => held.Name == f.Name && held.FieldType == f.FieldType)));
		}

		static readonly Dictionary<Type, Type> concrete = new Dictionary<Type, Type>();

		// The component a prefab holds in a field of that type: for an abstract type, one of its concrete
		// subclasses (from the type's own assembly first, then the nearest, then by name); null if none.
		internal static Type Concrete(Type type)
		{
			if (!type.IsAbstract) return type.ContainsGenericParameters ? null : type;
			if (concrete.TryGetValue(type, out var found)) return found;
			found = Subclasses(type).OrderBy(t => t.Assembly == type.Assembly ? 0 : 1).ThenBy(t => Distance(t, type))
				.ThenBy(t => t.FullName, StringComparer.Ordinal).FirstOrDefault();
			concrete[type] = found;
			return found;
		}

		static readonly Dictionary<Type, List<Type>> subclasses = new Dictionary<Type, List<Type>>();

		// The concrete classes of that type in the engine and the assemblies that use it.
		static List<Type> Subclasses(Type type)
		{
			if (subclasses.TryGetValue(type, out var found)) return found;
			var engine = typeof(Object).Assembly;
			found = new List<Type>();
			foreach (var a in AppDomain.CurrentDomain.GetAssemblies())
			{
				if (a != engine && !a.GetReferencedAssemblies().Any(n => n.Name == engine.GetName().Name)) continue;
				Type[] types;
				try { types = a.GetTypes(); }
				catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
				found.AddRange(types.Where(t => !t.IsAbstract && !t.ContainsGenericParameters && type.IsAssignableFrom(t)));
			}
			subclasses[type] = found;
			return found;
		}

		static int Distance(Type sub, Type type)
		{
			int d = 0;
			for (var t = sub; t != null && t != type; t = t.BaseType) d++;
			return d;
		}

		static readonly Dictionary<Type, FieldInfo[]> parts = new Dictionary<Type, FieldInfo[]>();

		// The fields a placeholder fills: a project type's serialized fields; of the engine's own
		// components, the parts their prefab holds (a scroll's content, a control's target graphic, a
		// field's text), but not the group a toggle may join. The engine's classes are the bases of the
		// project's, so their fields come after.
		static IReadOnlyList<FieldInfo> Parts(Type type)
		{
			if (parts.TryGetValue(type, out var found)) return found;
			var engine = typeof(Object).Assembly;
			var fields = new List<FieldInfo>(Cloner.SerializedFields(type));
			for (var t = type; t != null && t != typeof(Object) && t != typeof(object); t = t.BaseType)
				if (t.Assembly == engine)
					fields.AddRange(t.GetFields(Cloner.Declared).Where(f => Cloner.Serialized(f)
						&& typeof(Component).IsAssignableFrom(f.FieldType) && f.FieldType != typeof(UI.ToggleGroup)));
			found = fields.ToArray();
			parts[type] = found;
			return found;
		}

		// Fills a component's or asset's empty serialized fields: engine objects get blank ones (on a
		// component, new child GameObjects; on an asset, blank prefabs), strings, arrays, lists and
		// serializable classes and structs get blank values, as the engine's loader would give. A
		// component deeper than MaxDepth gets its parts when it wakes.
		internal static void FillFields(Object target, int depth)
		{
			var owner = (target as Component)?.gameObject;
			// A prefab's renderer draws with its material (a shadow's, which the battle fades).
			if (target is Renderer r && r.materials.Length == 0) r.material = new Material((Shader)null) { name = owner.name };
			if (target is Component c)
			{
				if (owner == null) return;
				if (depth >= MaxDepth) { c.blankPending = true; return; }
			}
			Fill(target, Parts(target.GetType()), owner, depth, "");
			foreach (var part in hostParts)
				if (part.Key.IsInstanceOfType(target)) part.Value((Component)target);
		}

		// The host's parts of a component kind that only the game knows.
		internal static readonly Dictionary<Type, Action<Component>> hostParts = new Dictionary<Type, Action<Component>>();

		// Before a blank part wakes: its own parts, when it was made too deep to have them.
		internal static void FillPending(Component c)
		{
			if (!c.blankPending) return;
			c.blankPending = false;
			int treeDepth = 0;
			for (var t = c.transform; t != null; t = t.parentTransform) treeDepth++;
			if (treeDepth > MaxTreeDepth) return;
			Lifecycle.Hold(true);
			try { FillFields(c, 0); }
			finally { Lifecycle.Hold(false); }
		}

		// prefix: "" for a component or asset; for a plain class or struct, its name: a plain object whose
		// first part is a GameObject (its root, as in a view's Root, Portrait and Bubble) holds its other
		// parts under that root.
		static void Fill(object target, IEnumerable<FieldInfo> fields, GameObject owner, int depth, string prefix)
		{
			bool first = prefix != "";
			foreach (var f in fields)
			{
				var current = f.GetValue(target);
				if (first && (f.FieldType == typeof(GameObject) || typeof(Component).IsAssignableFrom(f.FieldType)))
				{
					first = false;
					if (f.FieldType == typeof(GameObject) && owner != null)
					{
						if (!(current is GameObject root && root)) f.SetValue(target, root = (GameObject)Blank(f.FieldType, prefix + f.Name, owner, depth));
						owner = root;
						continue;
					}
				}
				if (IsPlain(f.FieldType) && (f.FieldType.IsValueType || (current != null && depth < MaxDepth)))
				{
					Fill(current, Cloner.SerializedFields(f.FieldType), owner, depth + 1, prefix + f.Name + ".");
					if (f.FieldType.IsValueType) f.SetValue(target, current);
					continue;
				}
				if (current != null && !(current is Object o && !o) && !(current is ICollection list && list.Count == 0)) continue;
				var value = Blank(f.FieldType, prefix + f.Name, owner, depth);
				if (value != null) f.SetValue(target, value);
			}
		}

		static readonly Dictionary<Type, bool> plain = new Dictionary<Type, bool>();

		// A serializable class or struct of the project's, which the engine stores inline in its owner
		// (not the runtime's own, such as a List, which is serializable too and filled as a list).
		static bool IsPlain(Type type)
		{
			if (plain.TryGetValue(type, out var found)) return found;
			found = type.IsDefined(typeof(SerializableAttribute), false) && type.Assembly != typeof(Object).Assembly && type.Assembly != typeof(object).Assembly && !type.IsEnum && !type.IsPrimitive
				&& !typeof(Object).IsAssignableFrom(type) && !typeof(Delegate).IsAssignableFrom(type) && (type.IsValueType || type.GetConstructor(Type.EmptyTypes) != null);
			plain[type] = found;
			return found;
		}

		static object Blank(Type type, string name, GameObject owner, int depth)
		{
			// A field named as a prefab, or a part of a plain object so named (a chat item's content
			// prefabs), holds what the code copies, whose copies come out shown as a prefab's do: one is
			// a hidden template in the owner (where its parent may hold the copies), an array holds
			// prefabs outside the scene.
			bool template = name.Split('.').Any(part => part.EndsWith("Prefab", StringComparison.OrdinalIgnoreCase) || part.EndsWith("Prefabs", StringComparison.OrdinalIgnoreCase));
			if (type == typeof(string)) return "";
			if (type.IsArray) return Elements(type.GetElementType(), name, template ? null : owner, depth, template);
			if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
			{
				var list = (IList)Activator.CreateInstance(type);
				foreach (var item in Elements(type.GetGenericArguments()[0], name, template ? null : owner, depth, template)) list.Add(item);
				return list;
			}
			if (type == typeof(GameObject) || type == typeof(Transform) || type == typeof(RectTransform)
				|| (typeof(Component).IsAssignableFrom(type) && Concrete(type) != null))
			{
				var held = Held(type, owner);
				if (held != null) return held;
				var child = Part(name, owner, template);
				if (type == typeof(GameObject)) return child;
				if (type == typeof(Transform) || type == typeof(RectTransform)) return child.transform;
				return child.Add(Concrete(type), depth + 1, true);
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
			if (IsPlain(type) && !type.IsValueType && depth < MaxDepth)
			{
				var plain = Activator.CreateInstance(type);
				Fill(plain, Cloner.SerializedFields(type), owner, depth + 1, name + ".");
				return plain;
			}
			return null;
		}

		// What a prefab holds in an array that the code looks its parts up in: one element of each kind
		// (a serialized enum field of the element: a button a button type, a slot a reward type, a page a
		// page type), or, of an abstract project component without a kind, one of each concrete subclass
		// (a dialog's pages). Where what stands for a kind is abstract (a page, a plain element's slot), it
		// is the subclass named for that kind, and a kind without one has no element. Pages by kind or
		// subclass are hidden until the code shows them; the prefabs of an array named as prefabs, and a
		// plain element's prefab by kind, are prefabs outside the scene. Other arrays come empty.
		static Array Elements(Type element, string name, GameObject owner, int depth, bool template)
		{
			bool component = typeof(Component).IsAssignableFrom(element);
			var fields = component || IsPlain(element) ? Cloner.SerializedFields(element) : null;
			var kind = fields?.FirstOrDefault(f => f.FieldType.IsEnum);
			var items = new List<object>();
			if (kind != null)
			{
				var part = component ? null : fields.FirstOrDefault(f => typeof(Component).IsAssignableFrom(f.FieldType) && f.FieldType.IsAbstract);
				var values = Enum.GetValues(kind.FieldType).Cast<object>().Distinct().ToList();
				var named = component && element.IsAbstract ? ByKind(element, kind.FieldType, values) : part != null ? ByKind(part.FieldType, kind.FieldType, values) : null;
				foreach (var value in values)
				{
					Type type = named == null ? Concrete(element) : named.TryGetValue(value, out var t) ? t : null;
					if (type != null) items.Add(Element(element, type, kind, value, part, name + "." + value, owner, depth, template || named != null));
				}
			}
			else if (component && element.IsAbstract && !element.ContainsGenericParameters && element.Assembly != typeof(Object).Assembly)
				foreach (var t in Subclasses(element).OrderBy(t => t.FullName, StringComparer.Ordinal))
					items.Add(Element(element, t, null, null, null, name + "." + t.Name, owner, depth, true));
			items.RemoveAll(item => item == null);
			var array = Array.CreateInstance(element, items.Count);
			for (int i = 0; i < items.Count; i++) array.SetValue(items[i], i);
			return array;
		}

		// type: the component (of a component element) or the part's (of a plain element).
		static object Element(Type element, Type type, FieldInfo kind, object value, FieldInfo part, string name, GameObject owner, int depth, bool template)
		{
			bool component = typeof(Component).IsAssignableFrom(element);
			if (!component && depth >= MaxDepth) return null;
			Lifecycle.Hold(true);
			try
			{
				if (component)
				{
					var c = Part(name, owner, template).Add(type, depth + 1, true);
					kind?.SetValue(c, value);
					return c;
				}
				var plain = Activator.CreateInstance(element);
				kind.SetValue(plain, value);
				if (part != null) part.SetValue(plain, Part(name + "." + part.Name, null, true).Add(type, depth + 2, true));
				Fill(plain, Cloner.SerializedFields(element), owner, depth + 1, name + ".");
				return plain;
			}
			finally { Lifecycle.Hold(false); }
		}

		static readonly Dictionary<(Type, Type), Dictionary<object, Type>> byKind = new Dictionary<(Type, Type), Dictionary<object, Type>>();

		// The concrete subclass named for each kind: the one whose name holds every word of the kind's
		// (ResourceRewardSlot for RESOURCES_REWARD), the kinds of most words choosing first, the shortest
		// name winning, and each subclass standing for one kind; then, for a kind still without one, the
		// one whose name holds a form of each of its words (SelectParticipateType for
		// SelectParticipationType). kinds: the values of the enum type kind.
		static Dictionary<object, Type> ByKind(Type type, Type kind, List<object> kinds)
		{
			if (byKind.TryGetValue((type, kind), out var named)) return named;
			var classes = Subclasses(type).ToList();
			named = new Dictionary<object, Type>();
			foreach (bool exact in new[] { true, false })
				foreach (var value in kinds.OrderByDescending(v => Words(v.ToString()).Count))
				{
					if (named.ContainsKey(value)) continue;
					var words = Words(value.ToString());
					var match = classes.Where(t => exact ? words.IsSubsetOf(Words(t.Name)) : words.All(w => Words(t.Name).Any(n => SameWord(w, n))))
						.OrderBy(t => Words(t.Name).Count).ThenBy(t => t.FullName, StringComparer.Ordinal).FirstOrDefault();
					if (match == null) continue;
					named[value] = match;
					classes.Remove(match);
				}
			byKind[(type, kind)] = named;
			return named;
		}

		// One word, or two forms of it: the same stem of five letters or more, each ending at most three
		// letters after it ("participation" and "participate").
		static bool SameWord(string a, string b)
		{
			int stem = 0;
			while (stem < a.Length && stem < b.Length && a[stem] == b[stem]) stem++;
			return a == b || stem >= 5 && a.Length - stem <= 3 && b.Length - stem <= 3;
		}

		// The words of a name, in lower case and singular: "RESOURCES_REWARD" and "ResourceRewardSlot" share
		// "resource" and "reward".
		static HashSet<string> Words(string name)
		{
			return new HashSet<string>(System.Text.RegularExpressions.Regex.Matches(name, "[A-Z]+(?![a-z])|[A-Z]?[a-z]+|[0-9]+")
				.Select(m => m.Value.ToLowerInvariant()).Select(w => w.Length > 3 && w.EndsWith("s") ? w.Substring(0, w.Length - 1) : w));
		}

		// A part's reference to the prefab's behaviour that holds it (a page's dialog, a carousel's page):
		// the project's component of that type on a placeholder above the owner.
		static Component Held(Type type, GameObject owner)
		{
			if (owner == null || type.Assembly == typeof(Object).Assembly) return null;
			for (var t = owner.transform.parentTransform; t != null && t.go.placeholder; t = t.parentTransform)
				foreach (var c in t.go.components)
					if (!c.destroyed && type.IsInstanceOfType(c)) return c;
			return null;
		}

		// A blank child of the owner (of a component), or a blank prefab (of an asset).
		static GameObject Part(string name, GameObject owner, bool template)
		{
			var child = new GameObject(name, true) { placeholder = true, asset = owner == null, activeFlag = !template, template = template };
			if (owner != null)
			{
				child.transform.parentTransform = owner.transform;
				owner.transform.children.Add(child.transform);
			}
			return child;
		}
	}
}
