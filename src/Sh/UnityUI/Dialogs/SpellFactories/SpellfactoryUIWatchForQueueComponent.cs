/*
 * Refreshes a price label every frame with the diamonds needed to force production at one queue
 * position. It closes the attached context tooltip when the room or label is missing, production
 * has stopped, or an item leaves the queue. It subscribes to the room's QueueChanged event in Init
 * and unsubscribes on re-init and on destroy.
 */
using Sh.Rooms.SpellFactory;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.SpellFactories
{
    public class SpellfactoryUIWatchForQueueComponent : MonoBehaviour
    {
        private SpellFactoryRoom _room;
        private Text _priceLabel;
        private int _indexInQueue;

        public void Init(SpellFactoryRoom room, Text priceLabel, int indexInQueue)
        {
            // Drops the subscription to any earlier room before binding the new one.
            ClearRoom();
            _room = room;
            _room.QueueChanged += OnQueueChanged;
            _indexInQueue = indexInQueue;
            _priceLabel = priceLabel;
        }

        protected void OnDestroy()
        {
            ClearRoom();
        }

        protected void Update()
        {
            // Before Init, _room is null, so every frame calls AutoClose.
            if (_room == null || _priceLabel == null || !_room.HasProduction())
            {
                AutoClose();
            }
            else
            {
                _priceLabel.text = StringUtils.FormatInt(_room.GetDiamondsToForceProduction(_indexInQueue));
            }
        }

        private void AutoClose()
        {
            var context = GetComponent<SpellFactoryContextTooltip>();
            if (context != null)
                context.Hide();
        }

        private void OnQueueChanged(bool added, int index)
        {
            // Added items keep the tooltip open. A removal at any index closes it.
            if (!added)
            {
                AutoClose();
            }
        }

        private void ClearRoom()
        {
            if (_room != null)
            {
                _room.QueueChanged -= OnQueueChanged;
                _room = null;
            }
        }

        private void RoomHandler()
        {
            AutoClose();
        }
    }
}
