// Replacement for the tweens of the NGUI library: a tween moves an object's position over its duration, eased, and then calls its onFinished delegates.
using System.Collections.Generic;
using UnityEngine;

public class EventDelegate
{
	public delegate void Callback();

	private readonly Callback _callback;

	public EventDelegate(Callback call) { _callback = call; }

	public void Execute()
	{
		if (_callback != null) _callback();
	}

	// Calls each delegate of a list (a copy, so that a call may change the list).
	public static void Execute(List<EventDelegate> list)
	{
		if (list == null) return;
		foreach (EventDelegate del in list.ToArray())
			if (del != null) del.Execute();
	}
}

public abstract class UITweener : MonoBehaviour
{
	public enum Method { Linear, EaseIn, EaseOut, EaseInOut }

	public Method method = Method.Linear;
	public float duration = 1f;
	public List<EventDelegate> onFinished = new List<EventDelegate>();

	private float _factor;

	public float tweenFactor { get { return _factor; } }

	// Starts again from the beginning.
	public void ResetToBeginning()
	{
		_factor = 0f;
		Sample(0f, false);
	}

	protected void Update()
	{
		_factor = duration > 0f ? Mathf.Clamp01(_factor + Time.deltaTime / duration) : 1f;
		bool finished = _factor >= 1f;
		Sample(_factor, finished);
		if (!finished) return;
		enabled = false;
		EventDelegate.Execute(onFinished);
	}

	public void Sample(float factor, bool isFinished)
	{
		OnUpdate(Ease(Mathf.Clamp01(factor)), isFinished);
	}

	private float Ease(float t)
	{
		switch (method)
		{
			case Method.EaseIn: return 1f - Mathf.Sin(0.5f * Mathf.PI * (1f - t));
			case Method.EaseOut: return Mathf.Sin(0.5f * Mathf.PI * t);
			case Method.EaseInOut: return t - Mathf.Sin(t * 2f * Mathf.PI) / (2f * Mathf.PI);
			default: return t;
		}
	}

	protected abstract void OnUpdate(float factor, bool isFinished);
}

public class TweenPosition : UITweener
{
	public Vector3 from;
	public Vector3 to;
	public bool worldSpace;

	public Vector3 value
	{
		get { return worldSpace ? transform.position : transform.localPosition; }
		set
		{
			if (worldSpace) transform.position = value;
			else transform.localPosition = value;
		}
	}

	protected override void OnUpdate(float factor, bool isFinished)
	{
		value = from * (1f - factor) + to * factor;
	}

	public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
	{
		return Begin(go, duration, pos, false);
	}

	// Moves the object from where it is to pos (local, or world with worldSpace) over duration seconds; a running tween of the object is replaced.
	public static TweenPosition Begin(GameObject go, float duration, Vector3 pos, bool worldSpace)
	{
		TweenPosition tween = go.GetComponent<TweenPosition>() ?? go.AddComponent<TweenPosition>();
		tween.worldSpace = worldSpace;
		tween.from = tween.value;
		tween.to = pos;
		tween.duration = duration;
		tween.ResetToBeginning();
		tween.enabled = true;
		if (duration <= 0f)
		{
			tween.Sample(1f, true);
			tween.enabled = false;
		}
		return tween;
	}
}
