/*
 * Shows floating text messages spaced out in time. ShowMessage first drops text already queued
 * within the last second, using SimilarMessageFilter. It then hands the message to TimeQueue,
 * which holds at most ten pending and shows them one at a time, at least 0.4 seconds apart.
 * Display instantiates the prefab on the canvas at the given position.
 */
using Sh.UnityUI;
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

namespace Sh.UnityUI.GuiSystem
{
	/// <summary>
	/// Display messages one-by-one using a coroutine.
	/// </summary>
	public class ScreenMessagesQueue
	{
		private struct Message
		{
			public string Text;
			public Color Color;
			public Vector2 Pos;
		}

		private class TimeQueue
		{
			private readonly Action<Message> _showCallback;
			private float _lastDisplayTime;

			private readonly float DelayBetweenMessages = 0.4f;

			private readonly int MaxQueueLength = 10;

			private readonly List<Message> _queue = new List<Message>();

			public TimeQueue(Action<Message> showCallback)
			{
				_showCallback = showCallback;
			}

			public void AddMessage(Message message)
			{
				_queue.Add(message);
				// Trims from the front. For example, an eleventh pending message pushes out the
				// oldest, and the running coroutine then shows whatever sits at index 0.
				while (_queue.Count > MaxQueueLength)
					_queue.RemoveAt(0);
				// A count of one means the queue was empty before this add, so no coroutine chain
				// is running and one must be started; otherwise the running chain reaches this
				// message.
				if (_queue.Count == 1)
					StartCoroutineForNextMessage();
			}

			private void StartCoroutineForNextMessage()
			{
				// If the last message was shown at 5.0 s and it is now 5.1 s, this waits 0.3 s;
				// after more than 0.4 s it waits 0.
				var waitTimeFromNow = Mathf.Max(_lastDisplayTime + DelayBetweenMessages - Time.time, 0);
				Main.Instance.StartCoroutine(DelayedShowMessage(waitTimeFromNow));
			}

			private IEnumerator DelayedShowMessage(float delayFromNow)
			{
				yield return new WaitForSeconds(Math.Max(delayFromNow, 0.001f));
				_lastDisplayTime = Time.time;
				_showCallback(_queue[0]);
				_queue.RemoveAt(0);
				if (_queue.Count > 0)
					StartCoroutineForNextMessage();
			}
		}

		private class SimilarMessageFilter
		{
			private static readonly float SecondsBetweenSimilarText = 1;

			private readonly Dictionary<string, float> _textToLastDisplayedTime = new Dictionary<string, float>();
			private readonly HashSet<string> _toRemove = new HashSet<string>();

			public bool ShouldDisplay(string text)
			{
				return (!_textToLastDisplayedTime.ContainsKey(text) ||
								Time.time - _textToLastDisplayedTime[text] >= SecondsBetweenSimilarText);
			}

			public void Displayed(string text)
			{
				_textToLastDisplayedTime[text] = Time.time;
				// Also prunes every entry at least a second old, so the dictionary holds only
				// recent texts. Keys are collected in _toRemove first, because the dictionary
				// can't change while it is being enumerated.
				foreach (var kvp in _textToLastDisplayedTime)
				{
					if (Time.time - kvp.Value >= SecondsBetweenSimilarText)
						_toRemove.Add(kvp.Key);
				}
				foreach (var key in _toRemove)
				{
					_textToLastDisplayedTime.Remove(key);
				}
				_toRemove.Clear();
			}
		}

		private readonly SimilarMessageFilter _similarMessageFilter;
		private readonly TimeQueue _messageQueue;
		private readonly global::UI.Helpers.TextSetter _messagePrefab;
		private readonly Canvas _messageCanvas;

		public ScreenMessagesQueue(global::UI.Helpers.TextSetter messagePrefab, Canvas messageCanvas)
		{
			_messagePrefab = messagePrefab;
			_messageCanvas = messageCanvas;

			_similarMessageFilter = new SimilarMessageFilter();
			_messageQueue = new TimeQueue(Display);
		}

		public void ShowMessage(string text, Color color, Vector2 pos)
		{
			// Text counts as displayed when it is queued, not when it appears on screen.
			if(!_similarMessageFilter.ShouldDisplay(text))
			    return;
			_similarMessageFilter.Displayed(text);

			var message = new Message {Text = text, Color = color, Pos = pos};
			_messageQueue.AddMessage(message);
		}

		private void Display(Message message)
		{
			var go = GameObject.Instantiate(_messagePrefab);
			go.SetText(message.Text);
			go.SetColor(message.Color);
			go.transform.SetParent(_messageCanvas.transform, false);
			(go.transform as RectTransform).position = message.Pos;
			// Raising the canvas to the last sibling keeps messages drawn above sibling UI.
			_messageCanvas.transform.SetAsLastSibling();
		}
	}
}
