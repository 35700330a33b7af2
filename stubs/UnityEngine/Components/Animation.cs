// The engine's stand-in: Animator, Animation and curves. Nothing is animated: parameters are kept so that
// what is set can be read back; an Animator's played state runs for its clip's length (the state is the
// controller's clip of that name, or, when a bool turns on, the clip named for the bool) and the clip's
// events reach the behaviours on the Animator's object; AnimationCurve evaluates for real.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum PlayMode { StopSameLayer = 0, StopAll = 4 }
	public enum QueueMode { CompleteOthers = 0, PlayNow = 2 }

	[Serializable]
	public struct Keyframe
	{
		public Keyframe(float time, float value) : this(time, value, 0f, 0f) { }
		public Keyframe(float time, float value, float inTangent, float outTangent) { this.time = time; this.value = value; this.inTangent = inTangent; this.outTangent = outTangent; }
		public float time { get; set; }
		public float value { get; set; }
		public float inTangent { get; set; }
		public float outTangent { get; set; }
	}

	[Serializable]
	public class AnimationCurve
	{
		List<Keyframe> keyList = new List<Keyframe>();

		public AnimationCurve() { }
		public AnimationCurve(params Keyframe[] keys) { this.keys = keys; }

		public Keyframe[] keys { get { return keyList.ToArray(); } set { keyList = (value ?? new Keyframe[0]).OrderBy(k => k.time).ToList(); } }
		public int length { get { return keyList.Count; } }
		public Keyframe this[int index] { get { return keyList[index]; } }
		public void SmoothTangents(int index, float weight) { }

		// Hermite interpolation between the keys around the time, clamped at both ends.
		public float Evaluate(float time)
		{
			if (keyList.Count == 0) return 0f;
			if (time <= keyList[0].time) return keyList[0].value;
			var last = keyList[keyList.Count - 1];
			if (time >= last.time) return last.value;
			for (int i = 0; i < keyList.Count - 1; i++)
			{
				Keyframe a = keyList[i], b = keyList[i + 1];
				if (time > b.time) continue;
				float dt = b.time - a.time;
				if (dt <= 0f) return b.value;
				if (float.IsInfinity(a.outTangent) || float.IsInfinity(b.inTangent)) return a.value;
				float t = (time - a.time) / dt, t2 = t * t, t3 = t2 * t;
				return (2 * t3 - 3 * t2 + 1) * a.value + (t3 - 2 * t2 + t) * a.outTangent * dt + (-2 * t3 + 3 * t2) * b.value + (t3 - t2) * b.inTangent * dt;
			}
			return last.value;
		}

		public static AnimationCurve Linear(float timeStart, float valueStart, float timeEnd, float valueEnd)
		{
			float tangent = timeEnd != timeStart ? (valueEnd - valueStart) / (timeEnd - timeStart) : 0f;
			return new AnimationCurve(new Keyframe(timeStart, valueStart, 0f, tangent), new Keyframe(timeEnd, valueEnd, tangent, 0f));
		}
		public static AnimationCurve EaseInOut(float timeStart, float valueStart, float timeEnd, float valueEnd)
		{
			return new AnimationCurve(new Keyframe(timeStart, valueStart, 0f, 0f), new Keyframe(timeEnd, valueEnd, 0f, 0f));
		}
		public static AnimationCurve Constant(float timeStart, float timeEnd, float value) { return Linear(timeStart, value, timeEnd, value); }
	}

	public class Motion : Object { public bool isLooping { get { return false; } } }

	public sealed class AnimationClip : Motion
	{
		readonly List<AnimationEvent> clipEvents = new List<AnimationEvent>();

		public float length { get; set; }
		public AnimationEvent[] events { get { return clipEvents.ToArray(); } }
		public void AddEvent(AnimationEvent evt) { clipEvents.Add(evt); }
	}

	// A call the clip makes, by name, on the behaviours of the animated object when it plays past the time.
	public sealed class AnimationEvent
	{
		public string functionName { get; set; }
		public float time { get; set; }
	}

	public class RuntimeAnimatorController : Object
	{
		public AnimationClip[] animationClips { get; set; } = new AnimationClip[0];
	}

	public struct AnimatorStateInfo
	{
		internal int hash;
		internal float time, stateLength;
		internal bool looping;
		public float normalizedTime { get { return stateLength > 0f ? time / stateLength : 1f; } }
		public float length { get { return stateLength; } }
		public float speed { get { return 1f; } }
		public bool loop { get { return looping; } }
	}

	public enum AnimatorControllerParameterType { Float = 1, Int = 3, Bool = 4, Trigger = 9 }

	public sealed class AnimatorControllerParameter
	{
		public string name { get; set; }
		public AnimatorControllerParameterType type { get; set; }
	}

	// Keeps the parameters and the state last played per layer. A state plays its clip (the controller's clip
	// of the state's name) for the clip's length, the engine's frames advancing it after the behaviours'
	// Update, and sends the clip's events it passes to its own object; a state without a clip lasts no time.
	public class Animator : Behaviour
	{
		sealed class State
		{
			public int hash;
			public AnimationClip clip;
			public float time, passed;
		}

		static readonly Dictionary<int, string> names = new Dictionary<int, string>();
		static readonly List<Animator> playing = new List<Animator>();
		readonly Dictionary<int, object> values = new Dictionary<int, object>();
		readonly Dictionary<int, State> layerState = new Dictionary<int, State>();

		public float speed { get; set; } = 1f;
		public RuntimeAnimatorController runtimeAnimatorController { get; set; }
		// The controller asset is not written: it declares no parameters.
		public AnimatorControllerParameter[] parameters { get { return new AnimatorControllerParameter[0]; } }

		public static int StringToHash(string name)
		{
			int h = 0;
			unchecked { foreach (var c in name ?? "") h = h * 31 + c; }
			names[h] = name;
			return h;
		}
		internal static string ShortName(int hash) { return names.TryGetValue(hash, out var n) ? n : ""; }

		T Get<T>(int id, T fallback) { return values.TryGetValue(id, out var v) && v is T t ? t : fallback; }
		public void SetBool(string name, bool value) { SetBool(StringToHash(name), value); }
		// A bool turned on moves to the state its transition leads to: the controller's clip of its name.
		public void SetBool(int id, bool value)
		{
			bool was = Get(id, false);
			values[id] = value;
			if (value && !was && runtimeAnimatorController != null && runtimeAnimatorController.animationClips.Any(c => c != null && StringToHash(c.name) == id)) Play(id);
		}
		public bool GetBool(string name) { return Get(StringToHash(name), false); }
		public bool GetBool(int id) { return Get(id, false); }
		public void SetFloat(string name, float value) { values[StringToHash(name)] = value; }
		public void SetFloat(int id, float value) { values[id] = value; }
		public void SetFloat(string name, float value, float dampTime, float deltaTime) { SetFloat(name, value); }
		public float GetFloat(string name) { return Get(StringToHash(name), 0f); }
		public float GetFloat(int id) { return Get(id, 0f); }
		public void SetTrigger(string name) { values[StringToHash(name)] = true; }
		public void SetTrigger(int id) { values[id] = true; }
		public void ResetTrigger(string name) { values.Remove(StringToHash(name)); }
		public void ResetTrigger(int id) { values.Remove(id); }

		public void Play(string stateName) { Play(StringToHash(stateName), -1, 0f); }
		public void Play(string stateName, int layer) { Play(StringToHash(stateName), layer, 0f); }
		public void Play(string stateName, int layer, float normalizedTime) { Play(StringToHash(stateName), layer, normalizedTime); }
		public void Play(int stateNameHash) { Play(stateNameHash, -1, 0f); }
		public void Play(int stateNameHash, int layer) { Play(stateNameHash, layer, 0f); }
		public void Play(int stateNameHash, int layer, float normalizedTime)
		{
			var clip = runtimeAnimatorController?.animationClips.FirstOrDefault(c => c != null && StringToHash(c.name) == stateNameHash);
			float time = clip != null ? Mathf.Clamp01(normalizedTime) * clip.length : 0f;
			layerState[Math.Max(0, layer)] = new State { hash = stateNameHash, clip = clip, time = time, passed = time - 1e-4f };
			if (clip != null && !playing.Contains(this)) playing.Add(this);
		}
		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
		{
			return layerState.TryGetValue(layerIndex, out var s) ? new AnimatorStateInfo { hash = s.hash, time = s.time, stateLength = s.clip != null ? s.clip.length : 0f } : new AnimatorStateInfo();
		}
		public bool IsInTransition(int layerIndex) { return false; }
		public bool HasState(int layerIndex, int stateID) { return true; }
		public void Rebind() { values.Clear(); layerState.Clear(); }
		public void Update(float deltaTime) { Advance(deltaTime); }
		public void StopPlayback() { }

		// The engine's frame: the playing animators of active objects in the scene advance.
		internal static void StepAll(float deltaTime)
		{
			foreach (var a in playing.ToArray())
			{
				if (!a) playing.Remove(a);
				else if (a.isActiveAndEnabled && a.go.IsLive) a.Advance(deltaTime);
			}
		}

		void Advance(float deltaTime)
		{
			foreach (var s in layerState.Values.ToList())
			{
				if (s.clip == null || s.passed >= s.clip.length) continue;
				s.time = Math.Min(s.time + deltaTime * speed, s.clip.length);
				float from = s.passed;
				s.passed = s.time;
				foreach (var e in s.clip.events)
					if (e.time > from && e.time <= s.time && this && layerState.ContainsValue(s))
						go.SendMessage(e.functionName, null, SendMessageOptions.RequireReceiver);
			}
			if (layerState.Values.All(s => s.clip == null || s.passed >= s.clip.length)) playing.Remove(this);
		}
	}

	public abstract class StateMachineBehaviour : ScriptableObject
	{
		public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
		public virtual void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
		public virtual void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
	}

	public sealed class AnimationState
	{
		internal AnimationState(string name, AnimationClip clip) { this.name = name; this.clip = clip; length = clip != null ? clip.length : 0f; }
		public string name { get; set; }
		public AnimationClip clip { get; }
		public bool enabled { get; set; }
		public float weight { get; set; } = 1f;
		public float time { get; set; }
		public float normalizedTime { get { return length > 0f ? time / length : 0f; } set { time = value * length; } }
		public float speed { get; set; } = 1f;
		public float length { get; }
		public int layer { get; set; }
	}

	// The legacy Animation component: clips by name; a played clip is done at once (nothing animates). On a
	// placeholder it holds a blank clip of each name played on it, as the prefab holds the clips its
	// behaviours play (a dialog's open and close clips).
	public sealed class Animation : Behaviour, IEnumerable
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public AnimationClip clip { get; set; }
		public bool isPlaying { get { return false; } }

		public AnimationState this[string name]
		{
			get
			{
				if (!states.TryGetValue(name, out var s) && clip != null && clip.name == name) states[name] = s = new AnimationState(name, clip);
				if (s == null && !string.IsNullOrEmpty(name) && go.IsPlaceholder) states[name] = s = new AnimationState(name, new AnimationClip { name = name });
				return s;
			}
		}
		public bool IsPlaying(string name) { return false; }
		public bool Play() { return clip != null; }
		public bool Play(PlayMode mode) { return Play(); }
		public bool Play(string animation) { return this[animation] != null; }
		public bool Play(string animation, PlayMode mode) { return Play(animation); }
		public AnimationState CrossFadeQueued(string animation) { return this[animation]; }
		public AnimationState CrossFadeQueued(string animation, float fadeLength) { return this[animation]; }
		public AnimationState CrossFadeQueued(string animation, float fadeLength, QueueMode queue) { return this[animation]; }
		public AnimationState CrossFadeQueued(string animation, float fadeLength, QueueMode queue, PlayMode mode) { return this[animation]; }
		public void Stop() { }
		public void Stop(string name) { }
		public IEnumerator GetEnumerator() { return states.Values.ToList().GetEnumerator(); }
	}
}
