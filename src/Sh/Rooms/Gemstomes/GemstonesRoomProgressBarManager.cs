/*
 * Shows a progress bar over a gemstones room while a diffuse is running. Init subscribes to the
 * room's diffuse changes and refreshes. A refresh creates or destroys the bar and makes sure one
 * coroutine redraws the timer every 0.15 seconds. Clear unsubscribes and stops that coroutine;
 * OnDestroy also removes the bar.
 */
using System.Collections;
using Sh.UnityUI.LocationObjectsElements;
using UnityEngine;

namespace Sh.Rooms.Gemstomes
{
    public class GemstonesRoomProgressBarManager : MonoBehaviour
    {
        private GemstonesRoom _room;

        private SpellFactoryProgressBar _progressBar;

        private IEnumerator _updateRoutined;

        public void Init(GemstonesRoom room)
        {
            // Clearing first means a repeated Init does not leave a second subscription or
            // coroutine behind.
            Clear();
            _room = room;
            _room.OnDiffuseStateChanged += OnCraftStateChanged;
            RefreshProgressBarState();
        }

        private void Clear()
        {
            if (_room != null)
            {
                _room.OnDiffuseStateChanged -= OnCraftStateChanged;
                _room = null;
            }
            if (_updateRoutined != null)
            {
                StopCoroutine(_updateRoutined);
                _updateRoutined = null;
            }
        }

        protected void OnDestroy()
        {
            Clear();
            if (_progressBar != null)
            {
                _progressBar.Destroy();
                _progressBar = null;
            }
        }

        private void OnCraftStateChanged()
        {
            RefreshProgressBarState();
        }

        private IEnumerator UpdateRoutined()
        {
            // The loop runs only while both the bar and the room exist, so destroying the bar ends
            // it.
            while (_progressBar != null && _room != null)
            {
                int fullTime = _room.GetRealDiffuseFullDuration();
                int leftTime = _room.GetRealDiffuseSecondsLeft();
                // Progress is the elapsed time, full minus left; for example, a full time of 600
                // with 150 left gives 450.
                _progressBar.SetTime(fullTime, (fullTime - leftTime));

                if (_room.IsDiffusePerformed())
                {
                    yield return new WaitForSeconds(0.15f);
                }
                else
                {
                    // When the diffuse stops, this refresh destroys the bar, which ends the loop
                    // on its next check.
                    RefreshProgressBarState();
                }
            }
            _updateRoutined = null;
        }

        private void RefreshProgressBarState()
        {
            // _room must already be set, which Init does before calling this.
            if (!_room.IsDiffusePerformed())
            {
                if (_progressBar != null)
                {
                    _progressBar.Destroy();
                    _progressBar = null;
                }
                return;
            }
            if (_progressBar == null)
            {
                _progressBar = SpellFactoryProgressBar.CreateForRoom(_room.BaseRoom);
            }
            Sprite icon = Main.Instance.SpriteStorages.RoomProgressIcons.GetSprite("dust");
            _progressBar.Init(icon, Localization.Get("LID.CraftPieceDiffuse.Active.Title"));
            // Only one update coroutine runs at a time; later refreshes reuse it.
            if (_updateRoutined == null)
            {
                _updateRoutined = UpdateRoutined();
                StartCoroutine(_updateRoutined);
            }
        }
    }
}
