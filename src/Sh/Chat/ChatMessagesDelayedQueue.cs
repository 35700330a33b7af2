/*
 * Throttles how fast messages reach a ChatMessagesContainer. With the DelayedChatMessages setting
 * off, batches pass straight through. Otherwise they are queued, and a coroutine on Main.Instance
 * forwards one message at a time after a delay that shrinks per message as the backlog grows.
 * Force flushes everything at once and Clear drops the backlog.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Sh.Chat
{
    public class ChatMessagesDelayedQueue
    {
        private readonly ChatMessagesContainer _container;
        private readonly Queue<IChatMessage> _queue;
        private readonly List<IChatMessage> _tempMessages;

        private IEnumerator _coroutine;
        private float _lastAddedMessageTime;

        public ChatMessagesDelayedQueue(ChatMessagesContainer container)
        {
            _tempMessages = new List<IChatMessage>();
            _container = container;
            _queue = new Queue<IChatMessage>();
        }

        public void AddMessages(IList<IChatMessage> convertedMessages)
        {
            if (!IsEnabled())
            {
                _container.AddRange(convertedMessages);
                return;
            }

            LogFormat("AddMessages: new = {0} total = {1}", convertedMessages.Count, convertedMessages.Count + _queue.Count);
            // Enqueued from last to first, so the batch's last element is forwarded first.
            for (int i = convertedMessages.Count - 1; i >= 0; --i)
            {
                _queue.Enqueue(convertedMessages[i]);
            }

            if (!IsCoroutineRunning())
            {
                StartCoroutine();
            }
        }

        private static bool IsEnabled()
        {
            return GameSettings.DelayedChatMessages;
        }

        public void Force()
        {
            StopCoroutine();

            _tempMessages.Clear();
            while (_queue.Count > 0)
            {
                _tempMessages.Add(_queue.Dequeue());
            }

            _container.AddRange(_tempMessages);
            
            // Stamping the time here makes the next queued message wait a full delay after the
            // flush.
            _lastAddedMessageTime = Time.realtimeSinceStartup;
        }

        private void StartCoroutine()
        {
            LogFormat("StartCoroutine");
            _coroutine = MainCoroutine();
            Main.Instance.StartCoroutine(_coroutine);
        }

        private IEnumerator MainCoroutine()
        {
            while (_queue.Count > 0)
            {
                // The delay is recomputed every frame from the current queue length, so messages
                // added during the wait shorten it.
                while (_lastAddedMessageTime + GetCurrentAppearDelay() > Time.realtimeSinceStartup)
                {
                    yield return null;
                }

                LogFormat("MainCoroutine: ForwardingMessage currentCount = {0}", _queue.Count);

                _tempMessages.Clear();
                // The buffer is reused for one-message batches; the container copies what it
                // keeps, so clearing the buffer later does not affect stored messages.
                _tempMessages.Add(_queue.Dequeue());
                _container.AddRange(_tempMessages);

                _lastAddedMessageTime = Time.realtimeSinceStartup;
            }

            // Clearing the handle lets the next AddMessages start a fresh coroutine.
            _coroutine = null;
            LogFormat("MainCoroutine: finished");
        }

        public void Clear()
        {
            LogFormat("Clear");
            _queue.Clear();
            StopCoroutine();
        }

        /// <summary>
        /// The total spread time is lerped from 2 s for one queued message to 5 s at fifteen or
        /// more, then split evenly. One message waits 2 s, eight wait 3.5/8 ≈ 0.44 s each, and
        /// fifteen wait 5/15 ≈ 0.33 s each. Mathf.Lerp clamps its factor, so larger queues keep the
        /// 5 s total.
        /// </summary>
        private float GetCurrentAppearDelay()
        {
            float maxWholeDelay = 2.0f;
            float minWholeDelay = 5.0f;
            const int maxQueueCount = 14;
            int currentCount = _queue.Count;
            if (currentCount == 0)
            {
                return 0f;
            }
            
            float wholeDelay = Mathf.Lerp(maxWholeDelay, minWholeDelay, (currentCount - 1) / (float)maxQueueCount);
            return wholeDelay / currentCount;
        }

        private void StopCoroutine()
        {
            LogFormat("StopCoroutine hasCoroutine = {0}", _coroutine != null);
            if (_coroutine == null)
            {
                return;
            }

            Main.Instance.StopCoroutine(_coroutine);
            _coroutine = null;
        }

        private bool IsCoroutineRunning()
        {
            return _coroutine != null;
        }

        private static void LogFormat(string format, params object[] args)
        {
        }
    }
}
