/*
 * Shows short floating text messages on a canvas. A filter drops a text repeated within one
 * second, and a queue spaces the rest at least 0.4 seconds apart with coroutines run on
 * Main.Instance. ShowMessage feeds the filter and then the queue, and the queue calls Display,
 * which spawns a copy of the prefab at the given position.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UI.Helpers;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Sh.UnityUI
{
	public class ScreenMessageQueue
	{
		private readonly SimilarMessageFilter _similarMessageFilter;
		private readonly TimeQueue _messageQueue;
		private readonly TextSetter _messagePrefab;
		private readonly Canvas _messageCanvas;

		public ScreenMessageQueue(TextSetter messagePrefab, Canvas messageCanvas)
		{
			_messagePrefab = messagePrefab;
			_messageCanvas = messageCanvas;

			_similarMessageFilter = new SimilarMessageFilter();
			// задержка между параллельными появлениями сообщений
			_messageQueue = new TimeQueue(Display);
		}

		public void ShowMessage(string text, Color color, Vector2 pos)
		{
			if (!_similarMessageFilter.ShouldDisplay(text))
				return;

			_similarMessageFilter.Displayed(text);

			Message message = new Message {Text = text, Color = color, Pos = pos};

			_messageQueue.AddMessage(message);
		}

		private void Display(Message message)
		{
			TextSetter messageInstance = (TextSetter) Object.Instantiate(_messagePrefab);

			messageInstance.SetText(message.Text);
			messageInstance.SetColor(message.Color);

			// Parenting with worldPositionStays false keeps the prefab's local layout. The screen
			// position is set afterwards, and the canvas is moved to last sibling so it draws
			// above its siblings.
			messageInstance.transform.SetParent(_messageCanvas.transform, false);
			(messageInstance.transform as RectTransform).position = message.Pos;
            _messageCanvas.transform.SetAsLastSibling();
		}

		private struct Message
		{
			public string Text;
			public Color Color;
			public Vector2 Pos;
		}

		private class TimeQueue
		{
			private readonly float DelayBetweenMessages = 0.4f;
			private readonly int MaxQueueLength = 10;

			private readonly Action<Message> _showCallback;
			private readonly List<Message> _queue = new List<Message>();

			private float _lastDisplayTime;

			public TimeQueue(Action<Message> showCallback)
			{
				_showCallback = showCallback;
			}

			public void AddMessage(Message message)
			{
				_queue.Add(message);

				// Past ten entries the oldest are dropped; a coroutine already waiting then shows
				// whatever is first.
				while (_queue.Count > MaxQueueLength)
					_queue.RemoveAt(0);

				// A coroutine is started only when the queue was empty; otherwise the running
				// chain picks the message up.
				if (_queue.Count == 1)
					StartCoroutineForNextMessage();
			}

			private void StartCoroutineForNextMessage()
			{
				// Example: a message last shown at 10.0 s with a call at 10.1 s waits 0.3 s, and
				// after a long pause the wait is 0.
				float delayFromNow = Mathf.Max(_lastDisplayTime + DelayBetweenMessages - Time.time, 0);

				Main.Instance.StartCoroutine(DelayedShowMessage(delayFromNow));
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
			private static readonly float SecondsBetweenSimilarText = 1f;

			private readonly Dictionary<string, float> _textToLastDisplayedTime = new Dictionary<string, float>();

			private readonly HashSet<string> _toRemove = new HashSet<string>();

			public bool ShouldDisplay(string text)
			{
				return !_textToLastDisplayedTime.ContainsKey(text) ||
				       Time.time - _textToLastDisplayedTime[text] >= SecondsBetweenSimilarText;
			}

			public void Displayed(string text)
			{
				_textToLastDisplayedTime[text] = Time.time;

				// Expired texts are collected in _toRemove and removed after the loop, because a
				// dictionary cannot be changed while it is enumerated. The text just stored is 0 s
				// old and stays.
				foreach (var kvp in _textToLastDisplayedTime)
					if (Time.time - kvp.Value >= SecondsBetweenSimilarText)
						_toRemove.Add(kvp.Key);

				foreach (var textToRemove in _toRemove)
					_textToLastDisplayedTime.Remove(textToRemove);

				_toRemove.Clear();
			}
		}
	}
}
