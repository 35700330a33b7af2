// The engine's stand-in: GameObject, a node of the scene tree holding its components.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeFlag = true;
		internal bool dontDestroy;
		// A blank stand-in for a prefab or a part of one (assets are not written): GetComponent of a project component adds it.
		internal bool placeholder;
		// A blank template the code copies (a field named as a prefab): hidden, its copies shown.
		internal bool template;
		// An asset (a loaded prefab): outside the scene, its components get no Awake, Update or coroutines.
		internal bool asset;
		Transform tr;

		public GameObject() : this("New Game Object") { }
		public GameObject(string name) : this(name, false) { }
		public GameObject(string name, params Type[] components) : this(name, false)
		{
			foreach (var t in components) AddComponent(t);
		}
		internal GameObject(string name, bool isAsset)
		{
			this.name = name;
			asset = isAsset;
			// Every object gets a RectTransform here, even when it is not part of a UI. Unity
			// gives a new GameObject a plain Transform, so here transform is RectTransform holds
			// for every object.
			tr = new RectTransform();
			tr.go = this;
			components.Add(tr);
			if (!isAsset) SceneRegistry.Roots.Add(this);
		}

		public Transform transform { get { return tr; } }
		public GameObject gameObject { get { return this; } }
		public int layer { get; set; }
		/// <summary>
		/// Any string is accepted as a tag here. Unity throws when the tag is not defined in the
		/// project.
		/// </summary>
		public string tag { get; set; } = "Untagged";
		public bool activeSelf { get { return activeFlag; } }
		public bool active { get { return activeInHierarchy; } set { SetActive(value); } }
		public bool activeInHierarchy { get { return activeFlag && (tr.parentTransform == null || tr.parentTransform.go.activeInHierarchy); } }
		internal bool IsLive { get { return !tr.root.go.asset; } }
		internal bool IsPlaceholder { get { return placeholder; } }

		public bool CompareTag(string t) { return tag == t; }

		public void SetActive(bool value)
		{
			if (activeFlag == value) return;
			activeFlag = value;
			Lifecycle.Refresh(this);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type type) { return Add(type, 0, false); }

		// Adds the components that the type requires first, as the engine does; on a placeholder the new
		// component's empty serialized fields get blank placeholders before Awake.
		// asLoaded: the component stands for one that the prefab or scene already held; while another
		// component's Awake or OnEnable runs, its own Awake waits until that call returns, as when the engine
		// loads a scene or prefab.
		internal Component Add(Type type, int placeholderDepth, bool asLoaded)
		{
			if (type == typeof(Transform) || type == typeof(RectTransform)) return tr;
			foreach (RequireComponent req in type.GetCustomAttributes(typeof(RequireComponent), true))
				foreach (var needed in new[] { req.m_Type0, req.m_Type1, req.m_Type2 })
					if (needed != null && !needed.IsAbstract && !components.Any(x => !x.destroyed && needed.IsInstanceOfType(x))) Add(needed, placeholderDepth, asLoaded);
			var c = (Component)Activator.CreateInstance(type, true);
			c.go = this;
			components.Add(c);
			if (IsPlaceholder)
			{
				// The blank parts stand for what the prefab held: they wake after this component's Awake.
				Lifecycle.Hold(true);
				try { Placeholders.FillFields(c, placeholderDepth); }
				finally { Lifecycle.Hold(false); }
			}
			Lifecycle.Attached(c, asLoaded);
			return c;
		}

		internal void RemoveComponent(Component c)
		{
			Lifecycle.Destroying(c);
			components.Remove(c);
		}

		Component Find(Type type)
		{
			foreach (var c in components) if (!c.destroyed && type.IsInstanceOfType(c)) return c;
			if (IsPlaceholder && Placeholders.AddsOnDemand(type) && !Placeholders.OtherForm(this, type)) return Add(type, 0, true);
			return null;
		}

		public T GetComponent<T>() { return (T)(object)Find(typeof(T)); }
		public Component GetComponent(Type type) { return Find(type); }
		public Component GetComponent(string type) { return components.FirstOrDefault(c => !c.destroyed && c.GetType().Name == type); }
		public T[] GetComponents<T>() { return components.Where(c => !c.destroyed).OfType<T>().ToArray(); }
		public void GetComponents<T>(List<T> results) { results.Clear(); results.AddRange(GetComponents<T>()); }
		public Component[] GetComponents(Type type) { return components.Where(c => !c.destroyed && type.IsInstanceOfType(c)).ToArray(); }

		internal IEnumerable<GameObject> Walk()
		{
			yield return this;
			foreach (var child in tr.children.ToArray())
				foreach (var g in child.go.Walk()) yield return g;
		}
		IEnumerable<GameObject> WalkActive(bool includeInactive)
		{
			if (!includeInactive && !activeFlag) yield break;
			yield return this;
			foreach (var child in tr.children.ToArray())
				foreach (var g in child.go.WalkActive(includeInactive)) yield return g;
		}
		IEnumerable<GameObject> Parents()
		{
			for (var t = tr; t != null; t = t.parentTransform) yield return t.go;
		}
		IEnumerable<Component> InChildren(Type type, bool includeInactive)
		{
			if (!includeInactive && !activeInHierarchy) return Enumerable.Empty<Component>();
			return WalkActive(includeInactive).SelectMany(g => g.components).Where(c => !c.destroyed && type.IsInstanceOfType(c));
		}
		IEnumerable<Component> InParents(Type type, bool includeInactive)
		{
			return Parents().Where(g => includeInactive || g.activeInHierarchy).SelectMany(g => g.components).Where(c => !c.destroyed && type.IsInstanceOfType(c));
		}

		public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }
		public T GetComponentInChildren<T>(bool includeInactive) { return (T)(object)GetComponentInChildren(typeof(T), includeInactive); }
		public Component GetComponentInChildren(Type type) { return GetComponentInChildren(type, false); }
		public Component GetComponentInChildren(Type type, bool includeInactive) { return InChildren(type, includeInactive).FirstOrDefault() ?? (IsPlaceholder && activeFlag ? Find(type) : null); }
		public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
		public T[] GetComponentsInChildren<T>(bool includeInactive) { return InChildren(typeof(T), includeInactive).Cast<T>().ToArray(); }
		public void GetComponentsInChildren<T>(List<T> results) { GetComponentsInChildren(false, results); }
		public void GetComponentsInChildren<T>(bool includeInactive, List<T> results) { results.Clear(); results.AddRange(GetComponentsInChildren<T>(includeInactive)); }
		public Component[] GetComponentsInChildren(Type type, bool includeInactive = false) { return InChildren(type, includeInactive).ToArray(); }
		public T GetComponentInParent<T>() { return GetComponentInParent<T>(false); }
		public T GetComponentInParent<T>(bool includeInactive) { return (T)(object)InParents(typeof(T), includeInactive).FirstOrDefault(); }
		public Component GetComponentInParent(Type type) { return InParents(type, false).FirstOrDefault(); }

		public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }
		public void SendMessage(string methodName, object value, SendMessageOptions options) { Deliver(new[] { this }, methodName, value, options); }

		static void Deliver(IEnumerable<GameObject> targets, string methodName, object value, SendMessageOptions options)
		{
			bool received = false;
			// Inactive objects receive the message here too, since there is no activeInHierarchy
			// check. Unity's SendMessage skips inactive objects.
			foreach (var g in targets)
				foreach (var c in g.components.ToArray())
				{
					var m = Lifecycle.FindMethod(c.GetType(), methodName);
					if (m == null || c.destroyed) continue;
					received = true;
					Lifecycle.Invoke(c, m, m.GetParameters().Length == 1 ? new[] { value } : null);
				}
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		public static GameObject Find(string name)
		{
			foreach (var root in SceneRegistry.Roots.ToArray())
			{
				if (!root.activeFlag) continue;
				if (name.Contains("/"))
				{
					var path = name.TrimStart('/');
					var first = path.Split('/')[0];
					if (root.name != first) continue;
					var t = path.Length == first.Length ? root.tr : root.tr.Find(path.Substring(first.Length + 1));
					if (t != null && t.go.activeInHierarchy) return t.go;
					continue;
				}
				var found = root.WalkActive(false).FirstOrDefault(g => g.name == name);
				if (found != null) return found;
			}
			return null;
		}

		internal override void DestroyNow()
		{
			if (destroyed) return;
			foreach (var c in components.ToArray().Reverse()) if (!(c is Transform)) Lifecycle.Destroying(c);
			foreach (var child in tr.children.ToArray()) child.go.DestroyNow();
			tr.DetachFromParent();
			SceneRegistry.Roots.Remove(this);
			destroyed = true;
			tr.destroyed = true;
		}
	}
}
