// The engine's stand-in: coroutines and the things they wait on, resumed by EngineHost.Step.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class WaitForEndOfFrame : YieldInstruction { }

	public abstract class CustomYieldInstruction : IEnumerator
	{
		public abstract bool keepWaiting { get; }
		public object Current { get { return null; } }
		public bool MoveNext() { return keepWaiting; }
		public virtual void Reset() { }
	}

	public class WaitForSecondsRealtime : CustomYieldInstruction
	{
		float until = -1f;
		public float waitTime { get; set; }
		public WaitForSecondsRealtime(float time) { waitTime = time; }
		public override bool keepWaiting
		{
			get
			{
				if (until < 0f) until = Time.realtimeSinceStartup + waitTime;
				if (Time.realtimeSinceStartup < until) return true;
				until = -1f;
				return false;
			}
		}
	}

	public sealed class WaitUntil : CustomYieldInstruction
	{
		readonly Func<bool> predicate;
		public WaitUntil(Func<bool> predicate) { this.predicate = predicate; }
		public override bool keepWaiting { get { return !predicate(); } }
	}

	public class AsyncOperation : YieldInstruction
	{
		volatile bool done;
		/// <summary>
		/// This stub declares no completed event, so nothing adds to these handlers; Unity's
		/// AsyncOperation offers completed for that.
		/// </summary>
		Action<AsyncOperation> handlers;

		public bool isDone { get { return done; } }
		public float progress { get; internal set; }
		public int priority { get; set; }

		// Marks the operation done (from any thread); the completed listeners are called on the frame loop.
		internal void Complete()
		{
			if (done) return;
			progress = 1f;
			done = true;
			EngineHost.Post(() => { var h = handlers; handlers = null; h?.Invoke(this); });
		}
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator root;
		internal string methodName;
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal object waitingFor;
		internal int yieldFrame;
		internal float resumeAt;
		internal bool done;
	}

	internal static class Coroutines
	{
		static readonly List<Coroutine> running = new List<Coroutine>();

		internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine, string methodName)
		{
			if (routine == null) return null;
			if (!owner || !owner.go.activeInHierarchy || !owner.go.IsLive)
			{
				Debug.LogWarning("Coroutine couldn't be started because the game object '" + (owner ? owner.name : "null") + "' is inactive!");
				return null;
			}
			var c = new Coroutine { owner = owner, root = routine, methodName = methodName };
			c.stack.Push(routine);
			running.Add(c);
			Run(c);
			return c;
		}

		// Runs the coroutine until it yields something to wait on, or ends.
		static void Run(Coroutine c)
		{
			while (!c.done && c.stack.Count > 0)
			{
				var top = c.stack.Peek();
				bool moved;
				try { moved = top.MoveNext(); }
				catch (Exception e) { Debug.LogException(e); Finish(c); return; }
				if (c.done) return;
				if (!moved) { c.stack.Pop(); continue; }
				var y = top.Current;
				if (y is IEnumerator nested && !(y is CustomYieldInstruction)) { c.stack.Push(nested); continue; }
				c.waitingFor = y;
				c.yieldFrame = Time.frameCount;
				if (y is WaitForSeconds w) c.resumeAt = Time.time + w.seconds;
				return;
			}
			Finish(c);
		}

		static void Finish(Coroutine c)
		{
			c.done = true;
			c.stack.Clear();
			running.Remove(c);
			// A coroutine waiting on this one goes on in the same frame, as the engine does.
			if (stepping)
				foreach (var waiter in running.Where(w => w.waitingFor == c && !w.done).ToArray()) { waiter.waitingFor = null; Run(waiter); }
		}

		static bool stepping;

		static bool Ready(Coroutine c, bool endOfFrame)
		{
			var y = c.waitingFor;
			if (y is WaitForEndOfFrame) return endOfFrame;
			if (endOfFrame) return false;
			if (Time.frameCount <= c.yieldFrame && !(y is Coroutine) && !(y is AsyncOperation) && !(y is CustomYieldInstruction)) return false;
			switch (y)
			{
				case WaitForSeconds _: return Time.time >= c.resumeAt;
				case Coroutine other: return other.done;
				case AsyncOperation op: return op.isDone && Time.frameCount > c.yieldFrame;
				case CustomYieldInstruction custom: return Time.frameCount > c.yieldFrame && !custom.keepWaiting;
				default: return true;
			}
		}

		internal static void Step(bool endOfFrame)
		{
			stepping = !endOfFrame;
			try { StepAll(endOfFrame); }
			finally { stepping = false; }
		}

		static void StepAll(bool endOfFrame)
		{
			foreach (var c in running.ToArray())
			{
				if (c.done) continue;
				if (!c.owner || !c.owner.go.activeInHierarchy) { Finish(c); continue; }
				if (Ready(c, endOfFrame)) { c.waitingFor = null; Run(c); }
			}
		}

		internal static void Stop(MonoBehaviour owner, IEnumerator routine)
		{
			foreach (var c in running.Where(c => c.owner == owner && c.root == routine).ToArray()) Finish(c);
		}
		internal static void Stop(MonoBehaviour owner, Coroutine routine)
		{
			if (routine != null && routine.owner == owner) Finish(routine);
		}
		internal static void Stop(MonoBehaviour owner, string methodName)
		{
			foreach (var c in running.Where(c => c.owner == owner && c.methodName == methodName).ToArray()) Finish(c);
		}
		internal static void StopAll(MonoBehaviour owner)
		{
			foreach (var c in running.Where(c => ReferenceEquals(c.owner, owner)).ToArray()) Finish(c);
		}
	}

	// Invoke and InvokeRepeating: calls by name after a delay, on the game clock.
	internal static class Invokes
	{
		class Entry { public MonoBehaviour owner; public string method; public float at; public float repeat; }
		static readonly List<Entry> entries = new List<Entry>();

		internal static void Add(MonoBehaviour owner, string method, float delay, float repeat)
		{
			entries.Add(new Entry { owner = owner, method = method, at = Time.time + delay, repeat = repeat });
		}
		internal static void Cancel(MonoBehaviour owner, string method)
		{
			entries.RemoveAll(e => ReferenceEquals(e.owner, owner) && (method == null || e.method == method));
		}
		internal static bool Has(MonoBehaviour owner, string method)
		{
			return entries.Any(e => ReferenceEquals(e.owner, owner) && (method == null || e.method == method));
		}
		internal static void Step()
		{
			foreach (var e in entries.ToArray())
			{
				if (!e.owner) { entries.Remove(e); continue; }
				if (e.at > Time.time || !e.owner.isActiveAndEnabled) continue;
				if (e.repeat > 0f) e.at += e.repeat; else entries.Remove(e);
				var m = Lifecycle.FindMethod(e.owner.GetType(), e.method);
				if (m != null) Lifecycle.Invoke(e.owner, m, null);
			}
		}
	}
}
