/*
 * Queues card drops and shows them one panel at a time. Display enqueues a drop, and the next drop
 * starts only when no panel is visible and no preload is running; its card icons are requested
 * before the panel is created. When a panel is destroyed, its completion callback clears the
 * current panel and starts the next queued drop, so panels follow each other until the queue is
 * empty.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Sh.Collections;
using Sh.ResourceLoading.Icons;
using Sh.UI;
using Sh.Utils.Log;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Sh.UnityUI.Dialogs.Collections.NewCardsNotification
{
    public class NewCardsNotificationPanelManager
    {
        private readonly Queue<NewCardsDrop> _queue;
        private NewCardsNotificationPanel _currentPanel;
        private readonly Delayer _preloader = new Delayer();

        public NewCardsNotificationPanelManager()
        {
            _queue = new Queue<NewCardsDrop>();
        }

        public void Display(NewCardsDrop drop)
        {
            _queue.Enqueue(drop);
            TryShowNextPack();
        }

        private void TryShowNextPack()
        {
            if (_queue.Count == 0)
            {
                return;
            }

            if (_preloader.IsWorking() || _currentPanel != null)
            {
                return;
            }

            // The drop is only peeked here and is dequeued once preloading ends, so it stays in
            // the queue meanwhile.
            _preloader.Start(_queue.First().GetCards(), OnIconsPreloaded);
        }

        private void OnIconsPreloaded()
        {
            _currentPanel = Main.Instance.GuiFactory.CreateGuiInParent<NewCardsNotificationPanel>(UIUtils.MainCanvas.transform);
            _currentPanel.Init(_queue.Dequeue(), OnDisplayComplete);
        }


        private void OnDisplayComplete()
        {
            _currentPanel = null;
            TryShowNextPack();
        }

        /// <summary>
        /// Stops any preload and drops the waiting drops; a panel already on screen is left in
        /// place.
        /// </summary>
        public void Dispose()
        {
            _preloader.Dispose();
            _queue.Clear();
        }

        public void HideView()
        {
            if (_currentPanel == null)
            {
                return;
            }
            
            // Unity destroys the object later in the frame. The panel's OnDestroy then calls
            // OnDisplayComplete, which moves on to the next queued drop.
            Object.Destroy(_currentPanel.gameObject);
            _currentPanel = null;
        }

        /// <summary>
        /// Runs one icon preload at a time as a coroutine on Main, so the preload does not depend
        /// on any panel's lifetime.
        /// </summary>
        private class Delayer
        {
            private IEnumerator _coroutine;
            private Action _onIconsPreloaded;
            private readonly List<IconRequest> _iconRequests = new List<IconRequest>();

            public void Dispose()
            {
                Clear();
            }

            public void Start(ReadOnlyCollection<CollectionCardWithCount> cards, Action onIconsPreloaded)
            {
                if (IsWorking())
                {
                    Sh.Utils.Log.Logger.Error("NewCardsNotificationPanelManager.IconsPreloader.Start already working");
                    return;
                }

                _onIconsPreloaded = onIconsPreloaded;
                _coroutine = WorkCoroutine(cards);
                Main.Instance.StartCoroutine(_coroutine);
            }

            private IEnumerator WorkCoroutine(ReadOnlyCollection<CollectionCardWithCount> cards)
            {
                foreach (var card in cards)
                {
                    _iconRequests.Add(Main.Instance.ResourcesManager.Icons.GetAsync(card.Card.GetIconName()));
                }

                // Waits while an OpenChestDialog is open, then until at least one icon request
                // reports finished.
                while (Main.Instance.GuiManager.HasDialog<OpenChestDialog>())
                {
                    yield return null;    
                }

                while (!_iconRequests.Any(request => request.IsFinished()))
                {
                    yield return null;
                }

                // The callback is copied because Clear nulls it. Clearing first also means
                // IsWorking is already false when the callback runs.
                var tempAction = _onIconsPreloaded;
                Clear();
                tempAction();
            }

            public bool IsWorking()
            {
                return _coroutine != null;
            }

            private void Clear()
            {
                if (_coroutine != null)
                {
                    Main.Instance.StopCoroutine(_coroutine);
                    _coroutine = null;
                }

                foreach (var request in _iconRequests)
                {
                    request.Release();
                }
                
                _iconRequests.Clear();
                _onIconsPreloaded = null;
            }
        }
    }
}
