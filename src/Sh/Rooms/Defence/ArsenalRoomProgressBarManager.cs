/*
 * Shows a progress bar over the arsenal room for the first defence type that is upgrading. It
 * subscribes to every type's upgrade start and complete events and resubscribes when the room
 * reports an upgrade, since the type list can grow. Each event re-picks the upgrading type. While
 * a bar exists, a coroutine updates its time every 0.15 seconds and removes the bar once the
 * upgrade stops or completes.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Sh.Defence;
using UnityEngine;

namespace Sh.Rooms.Defence
{
    /// <summary>
    /// Менеджер прогрессбара для арсенала.
    /// </summary>
    public class ArsenalRoomProgressBarManager : MonoBehaviour
    {
        private ArsenalRoom _room;
        private Sh.UnityUI.LocationObjectsElements.SpellFactoryProgressBar _progressBar;
        /// <summary>
        /// Handle of the running coroutine, or null; RefreshProgressBarState checks it so that only
        /// one loop runs.
        /// </summary>
        private IEnumerator _updateRoutined;
        private IDefenceTypeRecord _currentRecord;
        /// <summary>
        /// The records currently subscribed to, kept so they can be unsubscribed later even if the
        /// room's list changes.
        /// </summary>
        private readonly IList<IDefenceTypeRecord> _currentDefences = new List<IDefenceTypeRecord>();

        public void Init(ArsenalRoom room)
        {
            // Drops any bar and coroutine left from an earlier Init before subscribing.
            Clear();
            _room = room;
            _room.OnRoomUpgraded += OnRoomUpgraded;
            OnRoomUpgraded();
            Refresh();
        }

        private void OnRoomUpgraded()
        {
            // Unsubscribing from the old records first keeps records still in the list from
            // calling Refresh twice.
            foreach (var record in _currentDefences) {
                record.UpgradeState.OnUpgradeStart -= Refresh;
                record.UpgradeState.OnUpgradeComplete -= Refresh;
            }
            _currentDefences.Clear();
            foreach (var record in _room.GetDefenceTypes()) {
                record.UpgradeState.OnUpgradeStart += Refresh;
                record.UpgradeState.OnUpgradeComplete += Refresh;
                _currentDefences.Add(record);
            }
        }

        private void Refresh()
        {
            // Only the first upgrading type in list order is shown.
            _currentRecord = _room.GetDefenceTypes().FirstOrDefault(item => item.UpgradeState.IsUpgrading());
            if (_currentRecord == null) {
                Clear();
            } else {
                RefreshProgressBarState();
            }
        }

        private void Clear()
        {
            _currentRecord = null;
            if (_progressBar != null) {
                _progressBar.Destroy();
                _progressBar = null;
            }
            StopUpdate();
        }

        private void StopUpdate()
        {
            if (_updateRoutined != null) {
                StopCoroutine(_updateRoutined);
                _updateRoutined = null;
            }
        }

        protected void OnDestroy()
        {
            Clear();
            if (_room != null) {
                _room.OnRoomUpgraded -= OnRoomUpgraded;
                foreach (var record in _currentDefences) {
                    record.UpgradeState.OnUpgradeStart -= Refresh;
                    record.UpgradeState.OnUpgradeComplete -= Refresh;
                }
                _room = null;
            }
        }

        private IEnumerator UpdateRoutined()
        {
            while (_progressBar != null && _currentRecord != null) {
                var fullTime = _currentRecord.UpgradeState.GetFullUpgradeTime();
                var leftTime = _currentRecord.UpgradeState.GetLeftUpdateTime();
                // Elapsed time is full minus left: a full time of 600 with 150 left shows 450 of
                // 600.
                _progressBar.SetTime(fullTime, fullTime - leftTime);
                if (_currentRecord.UpgradeState.IsUpgrading() && !_currentRecord.UpgradeState.IsUpgradeComplete()) {
                    yield return new WaitForSeconds(0.15f);
                } else {
                    // Once the upgrade stops or completes, this call destroys the bar, which ends
                    // the loop.
                    RefreshProgressBarState();
                }
            }
            _updateRoutined = null;
        }

        private void RefreshProgressBarState()
        {
            if (_currentRecord == null || !_currentRecord.UpgradeState.IsUpgrading() || _currentRecord.UpgradeState.IsUpgradeComplete()) {
                if (_progressBar != null) {
                    _progressBar.Destroy();
                    _progressBar = null;
                }
                return;
            }

            if (_progressBar == null) {
                _progressBar = UnityUI.LocationObjectsElements.SpellFactoryProgressBar.CreateForRoom(_room.GetComponent<RoomBase>());
            }
            // The icon comes from the type's selected subtype, so an upgrading type needs one
            // selected.
            _progressBar.Init(_currentRecord.GetSelectedSubtype().Data.Icon, Localization.Get("LID.RoomArsenal.LocationUI.UpgradeProcess"));
            // Init runs on every refresh to update the icon, but a second loop is never started.
            if (_updateRoutined == null) {
                _updateRoutined = UpdateRoutined();
                StartCoroutine(_updateRoutined);
            }
        }
    }
}
