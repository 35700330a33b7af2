/*
 * Queues battle popups over a unit and shows them one at a time. The gap between them shrinks as
 * more popups wait or are on screen. ShowItem adds a record and starts the Work coroutine if it is
 * not already running. Work takes one record per frame once the gap has passed, and CreateItem and
 * InitItem turn it into a pooled popup item anchored above the head. When an item raises Done,
 * OnDone unhooks it and returns it to the pool. _currentSpeed is shared between the gap and the
 * playback speed of each live item. Init must run before ShowItem.
 */
using System.Collections;
using System.Collections.Generic;
using Sh.Animations;
using Sh.Battle.View;
using Sh.Utils.Log;
using UnityEngine;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.UnityUI.LocationObjectsElements {
    public class UnitBattlePopupQueue : MonoBehaviour {
        private List<UnitBattlePopupItem> _currentItems;
        private List<IUnitBattlePopupRecord> _queue;
        private bool _working;
        private float _lastAppearanceTime;
        private float _defaultSpeed;
        private float _currentSpeed;
        private BattleUiEffectsPool _uiEffectPool;
        private Vector3 _uiAdjust;

        /// <summary>
        /// The lists are built in Awake, so ShowItem works only after Awake has run.
        /// </summary>
        protected void Awake() {
            _currentItems = new List<UnitBattlePopupItem>();
            _queue = new List<IUnitBattlePopupRecord>();
        }

        public void Init(BattleUiEffectsPool textEffectPool, SkeletonAnimationComponent skeletonAnimationComponent, float defaultSpeed = 1f) {
            _uiEffectPool = textEffectPool;
            _defaultSpeed = defaultSpeed;
            _currentSpeed = _defaultSpeed;
            
            // Transform all deltas from hero space to UI space
            var headAdjust = skeletonAnimationComponent.GetHeadLocalPosition();
            // The small negative z puts the anchor a little toward the camera in front of the
            // head.
            var hitTargetAdjust = new Vector3(headAdjust.x, headAdjust.y, -0.01f);
            // The offset is scaled by this object's local scale, then tilted about X by the
            // camera's pitch so it matches the tilted view.
            _uiAdjust = Quaternion.Euler(Camera.main.transform.rotation.eulerAngles.x, 0, 0) * Vector3.Scale(hitTargetAdjust, transform.localScale);
        }

        private void OnDone(UnitBattlePopupItem item) {
            // An item that is not tracked is still unhooked and pooled, so it is not left alive.
            if (_currentItems.Contains(item)) {
                _currentItems.Remove(item);
            } else {
                Logger.Warning("UnitBattleTextsQueue.OnTextDone text is not in current");
            }

            item.Done -= OnDone;

            if (_uiEffectPool != null) {
                _uiEffectPool.ReleasePopupItem(item.gameObject);
            }
        }

        public void ShowItem(IUnitBattlePopupRecord record) {
            // The speed is recalculated before Work can start, so the next gap already counts this
            // record.
            _queue.Add(record);
            RecalculateCurrentSpeed();
            if (!_working) {
                StartCoroutine(Work());
            }
        }

        private IEnumerator Work() {
            _working = true;
            // At most one item appears per frame, and only after the gap since the last
            // appearance.
            while (_queue.Count > 0) {
                if (Time.time - _lastAppearanceTime >= GetTimeBetweenTextAppearances()) {
                    CreateItem(_queue[0]);
                    // The record is removed even if CreateItem returned early, so a record skipped
                    // for a missing game or pool is dropped, not retried.
                    _queue.RemoveAt(0);
                }
                yield return null;
            }
            // When the queue drains, the speed goes back to default for the next burst.
            _currentSpeed = _defaultSpeed;
            _working = false;
        }

        private void CreateItem(IUnitBattlePopupRecord record) {
            // It bails only when there is no Game instance and also no battle; either one alone
            // lets the item be created.
            if (Game.Instance == null &&
                !Main.Instance.BattleState.IsInBattle()) {
                Logger.Warning("UnitBattlePopupQueue.CreateText no game or battle");
                return;
            }
            // The time is stamped before the pool check, so the gap is kept even when no pool is
            // set.
            _lastAppearanceTime = Time.time;
            if (_uiEffectPool != null) {
                var textOnUnit = _uiEffectPool.GetPopupItem();
                InitItem(textOnUnit, record);
            }
        }

        private void InitItem(AnchoredUiObjectWithComponent<UnitBattlePopupItem> baseItem, IUnitBattlePopupRecord record) {
            var item = baseItem.GetComponent();
            item.Init(record);
            item.Done += OnDone;
            // A new item starts at the current speed; later raises reach it through
            // RecalculateCurrentSpeed.
            item.SetSpeed(_currentSpeed);
            _currentItems.Add(item);

            var textOnUnitAnchored = baseItem.GetAnchoredUiObject();
            textOnUnitAnchored.Init(transform, _uiAdjust);
            textOnUnitAnchored.IsDynamicSize = false;
            
            // Items take the same camera pitch as the anchor offset, so they face the tilted
            // camera.
            textOnUnitAnchored.transform.rotation = Quaternion.Euler(Camera.main.transform.rotation.eulerAngles.x, 0, 0);
        }

        private float GetTimeBetweenTextAppearances() {
            // At default speed 1 the gap is 0.3 s; at speed 2 it is 0.15 s.
            return 0.3f / _currentSpeed;
        }

        private void RecalculateCurrentSpeed() {
            // Example: default 1 with 3 queued and 2 live items gives 1 + 5*0.2 = 2.
            var delta = _defaultSpeed + (_queue.Count + _currentItems.Count) * 0.2f;
            // Mathf.Max lets the speed only rise during a burst; it goes back down only when Work
            // ends.
            _currentSpeed = Mathf.Max(_currentSpeed, delta);

            foreach (var item in _currentItems) {
                item.SetSpeed(_currentSpeed);
            }
        }

        public void Clear(bool onlyQueue) {
            // This also stops Work, and _working is reset below so the next ShowItem starts it
            // again.
            StopAllCoroutines();
            if (!onlyQueue) {
                foreach (var item in _currentItems) {
                    _uiEffectPool.ReleasePopupItem(item.gameObject);
                }
                _currentItems.Clear();
            }
            _queue.Clear();
            _working = false;
        }
    }
}
