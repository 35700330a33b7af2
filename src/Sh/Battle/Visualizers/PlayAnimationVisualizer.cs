/*
 * Plays one Spine animation as a battle step and reports completion once the animator fires END or
 * COMPLETED. SetHandlers, if called before OnEnter, picks which animation events are forwarded to
 * a caller's handler. OnEnter subscribes listeners, starts the animation and the optional sound,
 * and OnExit unsubscribes the same listeners. Update does nothing, since progress comes only from
 * animator callbacks.
 */
using System;
using System.Collections.Generic;
using Sh.Animations;
using Sh.ServerInteraction;
using Sh.Settings;
using UnityEngine;

namespace Sh.Battle.Visualizers
{
	internal class PlayAnimationVisualizer : IBattleVisualizer
	{
		private readonly ISpineAnimation _animator;
		private readonly AnimationData _animationData;
		private bool _animationFinished;
		private List<AnimationEventType> _eventsToHandle;
		private SkeletonAnimationComponent.EventHandler _animationEventHandler;
		private readonly string _sound;

		internal PlayAnimationVisualizer(ISpineAnimation animator, AnimationData animationData, string sound = null)
		{
			_animator = animator;
			_animationData = animationData;
			_sound = sound;
		}

		/// <summary>
		/// Copies the listed event types. Passing END here makes OnEnter forward END to the handler
		/// as well as using it to mark the animation finished.
		/// </summary>
		internal void SetHandlers(SkeletonAnimationComponent.EventHandler animationEventHandler,
			params AnimationEventType[] eventsToHandle)
		{
			_eventsToHandle = new List<AnimationEventType>();
			for (var i = 0; i < eventsToHandle.Length; i++)
			{
				_eventsToHandle.Add(eventsToHandle[i]);
			}

			_animationEventHandler = animationEventHandler;
		}

		public bool IsComplete()
		{
			return _animationFinished;
		}

		public void OnEnter()
		{
			// Without a handler the event list is never read, so SetHandlers can be skipped.
			if (_animationEventHandler != null)
			{
				foreach (var eventType in _eventsToHandle)
				{
					if (eventType == AnimationEventType.END)
					{
						continue;
					}

					_animator.AddListener(eventType, OnAnimationEvent);
				}
			}

			_animator.AddListener(AnimationEventType.COMPLETED, OnAnimationEndOrComplete);
			_animator.SetAnimationImmediately(_animationData);

			if (!string.IsNullOrEmpty(_sound))
			{
				Main.Instance.Audio.PlaySound(_sound, 1f);
			}

			// END listeners are attached only after the animation is set and the sound started,
			// unlike COMPLETED and the other forwarded events.
			_animator.AddListener(AnimationEventType.END, OnAnimationEndOrComplete);
			if (_animationEventHandler != null && _eventsToHandle.Contains(AnimationEventType.END))
			{
				_animator.AddListener(AnimationEventType.END, OnAnimationEvent);
			}
		}

		private void OnAnimationEndOrComplete(AnimationEventType type)
		{
			_animationFinished = true;
		}

		private void OnAnimationEvent(AnimationEventType type)
		{
			_animationEventHandler(type);
		}

		public void OnExit()
		{
			if (_animationEventHandler != null)
			{
				foreach (var eventType in _eventsToHandle)
				{
					_animator.RemoveListener(eventType, OnAnimationEvent);
				}
			}

			_animator.RemoveListener(AnimationEventType.END, OnAnimationEndOrComplete);
			_animator.RemoveListener(AnimationEventType.COMPLETED, OnAnimationEndOrComplete);
		}

		public void Update(float dt)
		{
		}
	}
}
