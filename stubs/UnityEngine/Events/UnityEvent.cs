// The engine's stand-in: UnityEngine.Events.UnityEvent, a list of listeners that Invoke calls in order.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
	[Serializable]
	public abstract class UnityEventBase
	{
		private readonly List<Delegate> _listeners = new List<Delegate>();

		protected void AddDelegate(Delegate call)
		{
			if (call != null)
				_listeners.Add(call);
		}

		protected void RemoveDelegate(Delegate call)
		{
			int index = _listeners.LastIndexOf(call);
			if (index >= 0)
				_listeners.RemoveAt(index);
		}

		// A copy, so that a listener may add or remove listeners while the event runs.
		protected Delegate[] GetDelegates()
		{
			return _listeners.ToArray();
		}

		public void RemoveAllListeners()
		{
			_listeners.Clear();
		}
	}

	[Serializable]
	public class UnityEvent : UnityEventBase
	{
		public void AddListener(UnityAction call) { AddDelegate(call); }
		public void RemoveListener(UnityAction call) { RemoveDelegate(call); }

		public void Invoke()
		{
			foreach (Delegate call in GetDelegates())
				((UnityAction)call)();
		}
	}

	[Serializable]
	public class UnityEvent<T0> : UnityEventBase
	{
		public void AddListener(UnityAction<T0> call) { AddDelegate(call); }
		public void RemoveListener(UnityAction<T0> call) { RemoveDelegate(call); }

		public void Invoke(T0 arg0)
		{
			foreach (Delegate call in GetDelegates())
				((UnityAction<T0>)call)(arg0);
		}
	}
}
