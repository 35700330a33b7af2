// The engine's stand-in: the frame loop. The host program drives the engine by calling
//     UnityEngine.EngineHost.Step(float deltaSeconds)
// once a frame: it advances Time by that step, calls Start (before a behaviour's first Update), Update,
// resumes coroutines and Invoke calls, advances the playing animators, calls LateUpdate, resumes
// WaitForEndOfFrame, then destroys what Destroy queued. EngineHost.QuitRequested turns true when
// Application.Quit is called. EngineHost.Press and Release put the player's fingers on the screen.
// Scenes are engine assets that are not written: EngineHost.CreateSceneObject(name) gives the host a blank
// placeholder standing for a scene's object (for example Main's), on which the components that the
// scene would wire get blank placeholders in their serialized fields, as on a loaded prefab.
// EngineHost.BuildPrefabs(folder, build) gives the content of the prefabs of a folder that only the game knows,
// EngineHost.FillParts(fill) the parts of a component kind that only the game knows.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class EngineHost
	{
		static readonly List<KeyValuePair<Object, float>> pendingDestroy = new List<KeyValuePair<Object, float>>();

		public static bool QuitRequested { get; internal set; }

		static readonly System.Collections.Concurrent.ConcurrentQueue<Action> posted = new System.Collections.Concurrent.ConcurrentQueue<Action>();

		public static void Step(float deltaSeconds)
		{
			Time.Advance(deltaSeconds);
			while (posted.TryDequeue(out var action))
			{
				try { action(); }
				catch (Exception e) { Debug.LogException(e); }
			}
			foreach (var b in Lifecycle.Snapshot())
				if (Lifecycle.Runs(b) && !b.startCalled) { b.startCalled = true; Lifecycle.Start(b); }
			foreach (var b in Lifecycle.Snapshot())
				if (Lifecycle.Runs(b) && b.startCalled) Lifecycle.Call(b, "FixedUpdate");
			foreach (var b in Lifecycle.Snapshot())
				if (Lifecycle.Runs(b) && b.startCalled) Lifecycle.Call(b, "Update");
			Invokes.Step();
			Coroutines.Step(false);
			Animator.StepAll(Time.deltaTime);
			foreach (var b in Lifecycle.Snapshot())
				if (Lifecycle.Runs(b) && b.startCalled) Lifecycle.Call(b, "LateUpdate");
			Coroutines.Step(true);
			FlushDestroys();
			Input.EndFrame();
		}

		// The player's finger on the screen (there is no device): down at the position, or moved there,
		// from the next frame until released.
		public static void Press(int fingerId, Vector2 position) { Input.Press(fingerId, position); }
		public static void Release(int fingerId) { Input.Release(fingerId); }

		public static GameObject CreateSceneObject(string name)
		{
			return new GameObject(name) { placeholder = true };
		}

		// The prefabs of a Resources folder whose content only the game knows: each loads as what the
		// host builds in it, not as a blank placeholder.
		public static void BuildPrefabs(string folder, Action<GameObject> build) { AssetLoader.builders[folder] = build; }

		// The parts of a project component that only the game knows (the colours it looks up by index):
		// each such component on a placeholder gets them, as the prefabs that hold it do.
		public static void FillParts<T>(Action<T> fill) where T : Component { Placeholders.hostParts[typeof(T)] = c => fill((T)c); }

		// Calls OnApplicationQuit on every live behaviour (the host calls it once when it stops).
		public static void Quit()
		{
			foreach (var b in Lifecycle.Snapshot()) Lifecycle.Call(b, "OnApplicationQuit");
			QuitRequested = true;
		}

		// Runs the action on the frame loop at the start of the next step (safe from any thread).
		internal static void Post(Action action) { posted.Enqueue(action); }

		internal static void QueueDestroy(Object obj, float delay)
		{
			pendingDestroy.Add(new KeyValuePair<Object, float>(obj, Time.time + Math.Max(0f, delay)));
		}

		static void FlushDestroys()
		{
			var due = pendingDestroy.Where(p => p.Value <= Time.time).ToList();
			pendingDestroy.RemoveAll(p => p.Value <= Time.time);
			foreach (var p in due) if (p.Key) p.Key.DestroyNow();
		}
	}

	// Awake, OnEnable, Start, OnDisable and OnDestroy, called by name as the engine does.
	internal static class Lifecycle
	{
		static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		internal static MonoBehaviour[] Snapshot() { return behaviours.ToArray(); }
		internal static bool Runs(MonoBehaviour b) { return !b.destroyed && b.onEnabledState; }

		internal static MethodInfo FindMethod(Type type, string name)
		{
			var key = (type, name);
			if (methods.TryGetValue(key, out var found)) return found;
			for (var t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Object); t = t.BaseType)
			{
				found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.Where(m => m.Name == name && m.GetParameters().Length <= 1 && !m.IsGenericMethodDefinition)
					.OrderBy(m => m.GetParameters().Length).FirstOrDefault();
				if (found != null) break;
			}
			methods[key] = found;
			return found;
		}

		internal static object Invoke(object target, MethodInfo m, object[] args)
		{
			try
			{
				if (args == null && m.GetParameters().Length == 1) args = new object[] { null };
				return m.Invoke(target, args);
			}
			catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
			catch (Exception e) { Debug.LogException(e); }
			return null;
		}

		internal static object Call(object target, string name)
		{
			var m = FindMethod(target.GetType(), name);
			return m != null && m.GetParameters().Length == 0 ? Invoke(target, m, null) : null;
		}

		internal static void Start(MonoBehaviour b)
		{
			if (Call(b, "Start") is System.Collections.IEnumerator routine) Coroutines.Start(b, routine, null);
		}

		static int awakeDepth;
		static readonly List<Component> loaded = new List<Component>();

		internal static void Attached(Component c, bool asLoaded)
		{
			if (c is MonoBehaviour mb) behaviours.Add(mb);
			if (asLoaded && awakeDepth > 0) loaded.Add(c);
			else { Update(c); Flush(); }
		}

		internal static void Hold(bool hold) { awakeDepth += hold ? 1 : -1; }

		static void CallWaking(Component c, string name)
		{
			awakeDepth++;
			try { Call(c, name); }
			finally { awakeDepth--; }
			Flush();
		}

		static void Flush()
		{
			if (awakeDepth > 0) return;
			while (loaded.Count > 0)
			{
				var next = loaded[0];
				loaded.RemoveAt(0);
				Update(next);
			}
		}

		internal static void EnabledChanged(Behaviour b) { if (b.go != null) Update(b); }

		// Brings every component under the GameObject into line with its active state.
		internal static void Refresh(GameObject g)
		{
			foreach (var o in g.Walk().ToList())
				foreach (var c in o.components.ToArray()) Update(c);
		}

		static void Update(Component c)
		{
			var g = c.go;
			if (c.destroyed || g == null || g.destroyed || c is Transform) return;
			bool live = g.IsLive && g.activeInHierarchy;
			if (live && !c.awoken)
			{
				c.awoken = true;
				Placeholders.FillPending(c);
				CallWaking(c, "Awake");
				if (c.destroyed || g.destroyed) return;
			}
			bool on = live && (!(c is Behaviour b) || b.enabled);
			if (on == c.onEnabledState) return;
			c.onEnabledState = on;
			if (!live && c is MonoBehaviour mb) Coroutines.StopAll(mb);
			if (on) CallWaking(c, "OnEnable");
			else Call(c, "OnDisable");
		}

		internal static void Destroying(Component c)
		{
			if (c.destroyed) return;
			if (c.onEnabledState) { c.onEnabledState = false; Call(c, "OnDisable"); }
			if (c is MonoBehaviour mb) { Coroutines.StopAll(mb); Invokes.Cancel(mb, null); behaviours.Remove(mb); }
			if (c.awoken) Call(c, "OnDestroy");
			c.destroyed = true;
		}
	}
}
