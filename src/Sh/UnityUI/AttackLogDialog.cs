/*
 * Requests the player's battle history, splits it into attacks made by the player and defences
 * against the player, and shows one list at a time in two carousels. Start shows a waiting label
 * and requests the log. Init then receives the data, sorts both lists and sets _init, which lets
 * LoadAttackLog and LoadDefense fill the carousel for the active tab. The panels get callbacks
 * that share the _waitForResponse flag to track a pending replay request. A countdown timer
 * follows the session owner's attack-availability time through its change event.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Sh.Battle;
using Sh.Defence;
using Sh.ResourceLoading.Icons;
using Sh.ServerInteraction;
using static Sh.ServerInteraction.BattleHistoryResponse.Types;
using Sh.Settings;
using Sh.UnityUI;
using Sh.UnityUI.GuiSystem;
using Sh.Utils.Log;
using UnityEngine;
using UnityEngine.UI;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.UnityUI {
    public class AttackLogDialog : BaseDialog {
        public delegate bool IsResponseWaitingDelegate();

        public delegate void ReplayErrorDelegate();

        public delegate void WaitForResponseDelegate();

        [SerializeField]
        private AttackLogPageControl _pageControl;
        [SerializeField]
        private Image _logEmptyImage;
        [SerializeField]
        private Text _logEmptyLabel;
        [SerializeField]
        private Text _waitForResponseText;
        [SerializeField]
        private AttackLogCarousel _attackCarousel;
        [SerializeField]
        private AttackLogCarousel _defenseCarousel;
        [SerializeField]
        private AccountButton _replayDebugModeButton;
        [SerializeField]
        private RawIconLoader _iconLoader;
        [SerializeField]
        private Timer _timer;
        [SerializeField]
        private Transform _tooltipRoot;
        
        private readonly List<HistoryEntry> _attackList = new List<HistoryEntry>();
        private readonly List<HistoryEntry> _defenseList = new List<HistoryEntry>();

        /// <summary>
        /// _init stays false until Init has built and sorted the lists, so tab loads before that do
        /// nothing. In this class _waitForResponse is set by SetWaitForResponse and cleared only by
        /// ReplayErrorHandler.
        /// </summary>
        private bool _init, _waitForResponse;

        public static event VoidDelegate Opened;

        private void SetWaitForResponse() {
            _waitForResponse = true;
        }

        private bool IsWaitingForResponse() {
            return _waitForResponse;
        }

        /// <summary>
        /// Panels receive this as their replay error callback. It shows the default no-replay
        /// message and clears the pending flag, so IsWaitingForResponse reports false again.
        /// </summary>
        private void ReplayErrorHandler() {
            BattleCommands.ShowDefaultNoReplayMessage();
            _waitForResponse = false;
        }

        /// <summary>
        /// Keeps the waiting label visible and the empty-log image hidden until Init delivers data.
        /// It then requests the log and applies the current attack-availability time at once,
        /// without waiting for the first change event.
        /// </summary>
        protected void Start() {
            _waitForResponseText.gameObject.SetActive(true);
            _logEmptyImage.gameObject.SetActive(false);
            AttackLogCommand.BattleHistory.GetAttackLog();
            if (Opened != null)
                Opened();
            // OnDestroy removes this handler again, so the session owner keeps no reference to a
            // destroyed dialog.
            Main.Instance.Session.Owner.OnAvailableForAttackTimeChanged += UpdateTimer;
            UpdateTimer(Main.Instance.Session.Owner.AvailableForAttackTimeLeft);
        }

        private void OnDestroy() {
            Main.Instance.Session.Owner.OnAvailableForAttackTimeChanged -= UpdateTimer;
        }

        public void Init(IList<HistoryEntry> data) {
            _waitForResponseText.gameObject.SetActive(false);
            _attackList.Clear();
            _defenseList.Clear();
            
            foreach (HistoryEntry entry in data) {
                // Entries whose attacker is the local player go to the attack list unchanged, and
                // every other entry goes to the defense list.
                if (entry.BattleEntry.Attacker.Character.Id == Game.Id) {
                    _attackList.Add(entry);
                } else {
                    // For defences the result is flipped to the player's side: WIN becomes LOSS,
                    // and any other value, including LOSS, becomes WIN. Each optional field is
                    // copied only when its Has flag is set and is passed as null otherwise.
                    BattleEntry battleEntry = new BattleEntry(
                        entry.BattleEntry.BattleTime,
                        entry.BattleEntry.Attacker,
                        entry.BattleEntry.Defender,
                        entry.BattleEntry.Result == BattleResultType.WIN ? BattleResultType.LOSS : BattleResultType.WIN,
                        entry.BattleEntry.HasReplayId ? entry.BattleEntry.ReplayId : (long?) null,
                        entry.BattleEntry.HasRatingDelta ? entry.BattleEntry.RatingDelta : (int?) null,
                        entry.BattleEntry.StolenResources,
                        entry.BattleEntry.CopiedLocationChanges,
                        entry.BattleEntry.HasRevengeTime ? entry.BattleEntry.RevengeTime : (int?) null,
                        entry.BattleEntry.BattleType,
                        entry.BattleEntry.HasTourneyScoreDelta ? entry.BattleEntry.TourneyScoreDelta : (int?) null,
                        entry.BattleEntry.HasClanResourceDelta ? entry.BattleEntry.ClanResourceDelta : (int?) null
                    );
                    // A new HistoryEntry wraps the flipped battle entry. Location changes are
                    // passed as null when the entry has none.
                    _defenseList.Add(new HistoryEntry(
                        battleEntry,
                        entry.ReplaySupported,
                        entry.HasLocationChanges ? entry.LocationChanges : null
                    ));
                }
            }

            // Both lists are sorted newest first; see AttackLogEntryComparator.
            _attackList.Sort(AttackLogEntryComparator);
            _defenseList.Sort(AttackLogEntryComparator);

            _init = true;
            RefreshCurrentTab();
        }

        /// <summary>
        /// A positive time shows and starts the timer and schedules a re-check after that many
        /// seconds. Zero or a negative time hides it. Every positive call, including calls from the
        /// change event, starts another coroutine.
        /// </summary>
        private void UpdateTimer(int time) {
            if (time > 0) {
                _timer.gameObject.SetActive(true);
                _timer.Init(time, DateUtils.FormatTimer);
                StartCoroutine(WaitForEndOfTime(time));
            } else {
                _timer.gameObject.SetActive(false);
            }
        }
        
        private IEnumerator WaitForEndOfTime(int seconds) {
            yield return new WaitForSeconds(seconds);
            // Reads the owner's current value instead of assuming zero, so if the time was
            // extended in the meantime the timer stays visible.
            UpdateTimer(Main.Instance.Session.Owner.AvailableForAttackTimeLeft);
        }

        /// <summary>
        /// Sorts in descending order of BattleTime. For left at 100 and right at 250, right minus
        /// left is 150 and Sign gives 1, so right sorts first. Math.Sign keeps every result within
        /// -1..1.
        /// </summary>
        private int AttackLogEntryComparator(HistoryEntry left, HistoryEntry right) {
            return Math.Sign(right.BattleEntry.BattleTime - left.BattleEntry.BattleTime);
        }
        
        private void RefreshCurrentTab() {
            switch (_pageControl.GetCurrentPageType()) {
                case AttackLogPageType.Attack:
                    LoadAttackLog();
                    break;
                case AttackLogPageType.Defense:
                    LoadDefense();
                    break;
                default:
                    Logger.Error("unknown attack log tab");
                    break;
            }
        }
        
        private void UpdateEmptyAttackLogImage(bool empty) {
            // The image is shown at once only if its sprite is already loaded. Otherwise the
            // sprite is loaded first, and the callback checks visibility again because the tab or
            // the data may have changed during loading.
            _logEmptyImage.gameObject.SetActive(empty && _logEmptyImage.sprite != null);
            if (empty && _logEmptyImage.sprite == null) {
                _iconLoader.Load(_logEmptyImage, () => {
                    // Shows the image only when Init has run and the carousel of the current tab
                    // holds no data.
                    _logEmptyImage.gameObject.SetActive(_init && (_pageControl.GetCurrentPageType() == AttackLogPageType.Attack && _attackCarousel.GetDataList().Count == 0 || _pageControl.GetCurrentPageType() == AttackLogPageType.Defense && _defenseCarousel.GetDataList().Count == 0));
                }, "attentionBack");
            }
            
            _logEmptyLabel.text = _pageControl.GetCurrentPageType() == AttackLogPageType.Attack ? 
                Localization.Get("LID.AttackLog.Empty") : Localization.Get("LID.DefenceLog.Empty");
        }

        public void LoadAttackLog() {
            // Does nothing before Init or while the other tab is active, so a tab click that
            // arrives before the data is ignored. Init later loads the active tab through
            // RefreshCurrentTab.
            if (_init && _pageControl.GetCurrentPageType() == AttackLogPageType.Attack) {
                _attackCarousel.Init(_attackList,
                    SetWaitForResponse,
                    ReplayErrorHandler,
                    IsWaitingForResponse);
                UpdateEmptyAttackLogImage(_attackList.Count == 0);
            }
        }

        public void LoadDefense() {
            if (_init && _pageControl.GetCurrentPageType() == AttackLogPageType.Defense) {
                _defenseCarousel.Init(_defenseList, SetWaitForResponse, ReplayErrorHandler, IsWaitingForResponse);
                UpdateEmptyAttackLogImage(_defenseList.Count == 0);
            }
        }

        /// <summary>
        /// The tab is switched before the refresh because RefreshCurrentTab reads the current tab
        /// to decide which list to load.
        /// </summary>
        public void SelectTab(AttackLogPageType type) {
            _pageControl.SelectTab((int)type);
            RefreshCurrentTab();
        }
        
        public void OnTimerClick() {
            SimpleTooltip tooltip = Main.Instance.GuiManager.ShowTooltip<SimpleTooltip>(this, _tooltipRoot.position);
            tooltip.Init(Localization.Get("LID.AttackLog.AvailableForAttackTimer"), SimpleTooltip.ArrowPointing.Up, SimpleTooltip.Background.Transparent);
        }

        public void OnReplayDebugModeToggled() {
        }
    }
}
