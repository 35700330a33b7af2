/*
 * Shows one battle-history entry as a page of a carousel. The page covers both sides' units, hero,
 * spells or defences and clan, the result, rating and resource changes, and the replay, revenge,
 * share and statistics actions. Awake builds a BattleInfoPanel and a fixed set of unit and hero
 * slots for each side. Init then fills them, putting the local player's own entry under _you and
 * the panel's Attacker side whether they attacked or defended. Replay and revenge clicks rely on
 * delegates that SetReplayHandlers must supply first. Clear removes per-entry button dimming and
 * resource views, and Update keeps the share button in step with chat cooldowns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Scripts.UnityUI.Dialogs.Clans;
using Sh.Battle;
using Sh.Checkers;
using Sh.Heroes;
using Sh.ServerInteraction;
using Sh.Settings;
using static Sh.Settings.Resources.Types;
using Sh.UI;
using Sh.Units.Photo;
using Sh.UnityUI;
using Sh.UnityUI.BattleInfo;
using Sh.UnityUI.BattleStatistic;
using Sh.UnityUI.Dialogs.Components.Slots.Hero;
using Sh.UnityUI.Dialogs.ShareToChat;
using Sh.UnityUI.GuiSystem;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

namespace Sh.UnityUI
{
    /// <summary>
    /// Init fills the page for one entry, and Clear resets the state Init leaves behind (dimmed
    /// buttons, the replay-failed flag, resource views), so the next Init starts from a plain page.
    /// </summary>
    public class AttackLogPanel : CarouselItem<BattleHistoryResponse.Types.HistoryEntry>
    {
        [SerializeField] private AttackLogSlot _unitSlotPrefab;
        [SerializeField] private HeroSlotView _heroSlotPrefab;
        [SerializeField] private LogInfo _you;
        [SerializeField] private LogInfo _opponent;
        [SerializeField] private Result _result;
        [SerializeField] private Button _battleStatisticButton;
        [SerializeField] private RectTransform _battleInfoBattleContainer;
        [SerializeField] private BattleInfoPanel _battleInfoPanelPrefab;
        [SerializeField] private IconWithTooltip _spellSlot;
        [SerializeField] private IconWithTooltip _defenceIconPrefab;
        /// <summary>
        /// Buttons currently dimmed, each mapped to the Desaturation component added to it. The key
        /// check in DisableButton makes repeated dimming a no-op, and Clear and
        /// UpdateShareReplayButtonState remove entries again.
        /// </summary>
        private readonly Dictionary<Button, Desaturation> _desaturations = new Dictionary<Button, Desaturation>();
        /// <summary>
        /// Spell icons indexed by their position in the spell list. The pool only grows, so index N
        /// returns the same object on every Init.
        /// </summary>
        private readonly List<IconWithTooltip> _spellsPool = new List<IconWithTooltip>();
        /// <summary>
        /// Defence icons, kept in the same index-based, grow-only way as _spellsPool.
        /// </summary>
        private readonly List<IconWithTooltip> _defencesPool = new List<IconWithTooltip>();
        /// <summary>
        /// The next three delegates are supplied by SetReplayHandlers and called without a null
        /// check, so they must be set before the replay or revenge buttons are used.
        /// </summary>
        private AttackLogDialog.WaitForResponseDelegate _onReplayButtonClicked;
        private AttackLogDialog.ReplayErrorDelegate _onReplayError;
        private AttackLogDialog.IsResponseWaitingDelegate _checkWaitingForReplayResponse;
        /// <summary>
        /// Emblems are created lazily on the first InitWarriors call for each side and then only
        /// re-inited.
        /// </summary>
        private ClanEmblemView _clanEmblem;
        private ClanEmblemView _enemyClanEmblem;
        /// <summary>
        /// Built on the first revenge click and reused for every later click.
        /// </summary>
        private CheckerCase _revengeCheckerCase;
        /// <summary>
        /// Chosen by UpdateShareReplayButtonState while the share button is active in the
        /// hierarchy. OnClickShareReplay calls it directly.
        /// </summary>
        private Action _clickShareReplayHandler;
        private BattleHistoryResponse.Types.HistoryEntry _data;
        /// <summary>
        /// Set when fetching a replay fails. It hides the replay-related buttons through
        /// IsReplayAvailable until Clear resets it.
        /// </summary>
        private bool _notAvailable;
        /// <summary>
        /// Captured in Awake so that CorrectResultsForDuelOrTourney can restore the text position
        /// after recentring it for an earlier entry.
        /// </summary>
        private Vector3 _originalResultTextAnchoredPosition;
        private BattleInfoPanel _battleInfoPanel;

        public override BattleHistoryResponse.Types.HistoryEntry Data
        {
            get { return _data; }
            protected set { _data = value; }
        }

        /// <summary>
        /// Data is assigned first because InitResults and the revenge and replay checks read Data
        /// rather than the argument. CorrectResultsForDuelOrTourney must run after InitResults
        /// because it overrides the clan-delta visibility that InitResults sets.
        /// </summary>
        public override void Init(BattleHistoryResponse.Types.HistoryEntry data)
        {
            Data = data;
            // Example: if the attacker's id equals Game.Id, the attacker entry goes to _you and
            // the defender entry to _opponent; otherwise the two are swapped.
            bool isAttacker = data.BattleEntry.Attacker.Character.Id == Game.Id;
            _battleInfoPanel.SetCurrentTabAsUnits();
            BattleEntry.Types.CharacterEntry attacker = isAttacker ? data.BattleEntry.Attacker : data.BattleEntry.Defender;
            BattleEntry.Types.CharacterEntry defender = isAttacker ? data.BattleEntry.Defender : data.BattleEntry.Attacker;
            // The isAttacker flag passed here selects spells or defences for the side, and isEnemy
            // selects the emblem field and the hero background.
            InitWarriors(attacker, _you, _battleInfoPanel.Attacker, isAttacker, _attackerUnitSlots, _attackerHeroSlot, false);
            InitWarriors(defender, _opponent, _battleInfoPanel.Defender, !isAttacker, _defenderUnitSlots, _defenderHeroSlot, true);
            _battleInfoPanel.RefreshViews();
            _battleInfoPanel.ShowTabs();
            InitResults(data);
            CorrectResultsForDuelOrTourney(data);
        }

        public void SetReplayHandlers(
            AttackLogDialog.WaitForResponseDelegate onReplayButtonClicked,
            AttackLogDialog.ReplayErrorDelegate onReplayError,
            AttackLogDialog.IsResponseWaitingDelegate checkWaitingForReplayResponse)
        {
            _onReplayButtonClicked = onReplayButtonClicked;
            _onReplayError = onReplayError;
            _checkWaitingForReplayResponse = checkWaitingForReplayResponse;
        }

        /// <summary>
        /// Awake creates exactly this many unit slots per side, and InitWarriors indexes into them
        /// up to this count.
        /// </summary>
        private const int MaxWarriorsCount = 6;

        private List<AttackLogSlot> _attackerUnitSlots;
        private List<AttackLogSlot> _defenderUnitSlots;
        private HeroSlotView _attackerHeroSlot;
        private HeroSlotView _defenderHeroSlot;

        /// <summary>
        /// Fills one side. Unit slots beyond the entry's unit count are hidden, and units past
        /// MaxWarriorsCount are not shown. Power comes from UnitPowers only when unit views exist;
        /// otherwise it stays 0.
        /// </summary>
        private void InitWarriors(
            BattleEntry.Types.CharacterEntry characterEntry,
            LogInfo gui,
            BattleInfoPanel.IPlayerInfo playerInfo,
            bool isAttacker,
            List<AttackLogSlot> slots,
            HeroSlotView heroSlot,
            bool isEnemy)
        {
            playerInfo.SetTitle(characterEntry.Character.Name);
            int power = 0;
            // Example: with 4 unit views, slots 0–3 are activated and inited and slots 4–5 are
            // hidden. With no views, all six are hidden.
            if (!characterEntry.UnitViewsNullOrEmpty)
            {
                power = characterEntry.UnitPowers;
                for (int i = 0; i < MaxWarriorsCount; i++)
                {
                    bool exists = i < characterEntry.UnitViewsList.Count;
                    slots[i].gameObject.SetActive(exists);
                    if (exists)
                    {
                        slots[i].Init(characterEntry.UnitViewsList[i]);
                    }
                }
            }
            else
            {
                for (int i = 0; i < MaxWarriorsCount; i++)
                {
                    slots[i].gameObject.SetActive(false);
                }
            }

            if (characterEntry.HasHero)
            {
                // The hero slot is only given a view model when the entry has a hero; the
                // following line hides it otherwise.
                heroSlot.SetViewModel(new DefaultHeroSlotViewModel(HeroData.CreateFromServerData(characterEntry.Hero), HeroSlotGeometryType.AttackLog)
                    .SetBackgroundType(isEnemy ? HeroSlotIconBackgroundType.Enemy : HeroSlotIconBackgroundType.Player));
            }
            heroSlot.gameObject.SetActive(characterEntry.HasHero);

            playerInfo.RefreshUnits();
            playerInfo.SetPower(power);
            // The icons are built lazily: the closure captures this side's entry and flag and runs
            // only when BattleInfoPanel invokes it. The attacking side lists spells and the
            // defending side lists defences, each mapped index by index into the shared pools.
            playerInfo.SetSpellsAndDefencesInitDelegate(() =>
            {
                if (isAttacker)
                {
                    playerInfo.SetSpells(characterEntry.SpellsList.Select((spellInfo, index) => GetOrCreateSpellSlot(index, spellInfo.Id).transform).ToList());
                }
                else
                {
                    playerInfo.SetDefences(characterEntry.DefenceObjectsList.Select((defence, index) => GetOrCreateDefenceSlot(index, defence.Id).transform).ToList());
                }
            });

            // Each side keeps its own emblem, instantiated once under that side's container and
            // re-inited on later calls.
            ClanEmblemView clanEmblem = isEnemy ? _enemyClanEmblem : _clanEmblem;
            if (clanEmblem == null)
            {
                clanEmblem = Instantiate(gui._emblemPrefab);
                clanEmblem.transform.SetParent(gui._clanEmblemContainer, false);
                if (isEnemy)
                {
                    _enemyClanEmblem = clanEmblem;
                }
                else
                {
                    _clanEmblem = clanEmblem;
                }
            }
            bool clanExists = characterEntry.HasClanInfo;
            // With clan info, the emblem shows the clan standard. Without it, a localized
            // empty-clan name and an empty emblem are shown.
            if (clanExists)
            {
                clanEmblem.Init(characterEntry.ClanInfo.Standard, "#FFFFFF");
                gui._clanName.text = characterEntry.ClanInfo.Name;
            }
            else
            {
                gui._clanName.text = Localization.Get("LID.Clans.EmptyClan");
                clanEmblem.InitEmpty("#92ced1");
            }
        }

        /// <summary>
        /// Fills the result, opponent and resources panels from the entry. It then sets the revenge
        /// controls and, through UpdateButtons, the replay-related buttons.
        /// </summary>
        private void InitResults(BattleHistoryResponse.Types.HistoryEntry data)
        {
            _result.BattleResultPanel.Background.color = data.BattleEntry.Result == BattleResultType.WIN ? _result.BattleResultPanel.Colors.WinColor : _result.BattleResultPanel.Colors.DefeatColor;
            _result.BattleResultPanel.ResultText.text = Localization.Get(data.BattleEntry.Result == BattleResultType.WIN ? "LID.AttackLog.Win" : "LID.AttackLog.Defeat");
            // Non-negative values get an explicit sign: 15 shows as "+15", 0 as "+0", and -7 stays
            // "-7". The clan delta below uses the same format.
            _result.BattleResultPanel.RatingDelta.text = string.Format(data.BattleEntry.RatingDelta >= 0 ? "+{0}" : "{0}", data.BattleEntry.RatingDelta);
            if (data.BattleEntry.HasClanResourceDelta)
            {
                _result.BattleResultPanel.ClanResourceDeltaObject.SetActive(true);
                _result.BattleResultPanel.ClanResourceDelta.text = string.Format(data.BattleEntry.ClanResourceDelta >= 0 ? "+{0}" : "{0}", data.BattleEntry.ClanResourceDelta);
            }
            else
            {
                _result.BattleResultPanel.ClanResourceDeltaObject.SetActive(false);
            }
            // The side is recomputed from the entry here, so the opponent is always the entry that
            // Init passed to _opponent.
            bool isAttacker = data.BattleEntry.Attacker.Character.Id == Game.Id;
            BattleEntry.Types.CharacterEntry opponent = isAttacker ? data.BattleEntry.Defender : data.BattleEntry.Attacker;
            _result.OpponentPanel.Title.text = Localization.Get(isAttacker ? "LID.AttackLog.Attack.Title" : "LID.AttackLog.Defense.Title");
            _result.OpponentPanel.Level.text = opponent.Character.Level.ToString();
            
            // Tourney battles show the entry's tourney score delta with the tourney icon instead
            // of the opponent's rating.
            var isTourney = data.BattleEntry.BattleType == BattleType.TOURNEY_BATTLE_TYPE;
            _result.OpponentPanel.RatingImage.SetActive(!isTourney);
            _result.OpponentPanel.TourneyImage.SetActive(isTourney);
            _result.OpponentPanel.Rating.text = StringUtils.FormatInt(isTourney ? data.BattleEntry.TourneyScoreDelta : opponent.Character.Rating);
            
            _result.OpponentPanel.Name.text = opponent.Character.Name;
            // Age is the difference in seconds between server time and the battle time, formatted
            // by DateUtils.
            _result.OpponentPanel.TimeAgoText.text = Localization.Get("LID.AttackLog.Time.Ago",
                DateUtils.FormatSeconds(GameTime.ServerTime - data.BattleEntry.BattleTime, 2));
            // The title depends on two things: whether any resources changed hands, and whether
            // the player attacked (stolen/empty attack) or defended (lost/empty defense).
            _result.ResourcesPanel.Title.text = data.BattleEntry.StolenResources == null || data.BattleEntry.StolenResources.ValuesNullOrEmpty
                ? Localization.Get(isAttacker ? "LID.AttackLog.Resources.Attack.Empty" : "LID.AttackLog.Resources.Defense.Empty")
                : Localization.Get(isAttacker ? "LID.AttackLog.Resources.Stolen" : "LID.AttackLog.Resources.Lost");

            // A new PriceView is instantiated per resource on every call. Clear destroys the
            // grid's children so that entries don't accumulate.
            if (data.BattleEntry.StolenResources != null)
            {
                foreach (ResourceValue resourceValue in data.BattleEntry.StolenResources.ValuesList)
                {
                    var priceView = Instantiate(_result.ResourcesPanel.PriceViewPrefab);
                    priceView.Init(resourceValue.Type, resourceValue.Value, false, true, true);
                    priceView.transform.SetParent(_result.ResourcesPanel.Grid.transform, false);
                }
            }

            bool revengeAvailable = IsRevengeAvailable();
            SetRevengeButtonVisibility(revengeAvailable);
            bool revengeComplete = IsRevengeComplete();
            SetRevengeCompleteLabelVisibility(revengeComplete);
            UpdateButtons();
        }

        /// <summary>
        /// The not-available label and the replay buttons are mutually exclusive. Statistics and
        /// sharing follow replay availability because both use the replay id.
        /// </summary>
        private void UpdateButtons()
        {
            bool replayAvailable = IsReplayAvailable();
            _result.ReplayNotAvailableLabel.gameObject.SetActive(!replayAvailable);
            _result.ReplayButton.gameObject.SetActive(replayAvailable);
            _battleStatisticButton.gameObject.SetActive(replayAvailable);
            _result.ShareReplayButton.gameObject.SetActive(replayAvailable);
            UpdateShareReplayButtonState();
        }

        /// <summary>
        /// Adjusts the page for duel and tourney battles. These hide the rating delta and the
        /// resources title and show the duel/tourney panel. Duels also hide the clan resource delta
        /// even when the entry has one. The result text is centred only when the battle is a duel
        /// or tourney and no clan delta is shown; otherwise its original position is restored.
        /// </summary>
        private void CorrectResultsForDuelOrTourney(BattleHistoryResponse.Types.HistoryEntry data)
        {
            var hasClanResourceDelta = data.BattleEntry.HasClanResourceDelta;
            var isDuel = data.BattleEntry.BattleType == BattleType.DUEL_BATTLE_TYPE;
            var isTourney = data.BattleEntry.BattleType == BattleType.TOURNEY_BATTLE_TYPE;
            var showClanResourceDelta = hasClanResourceDelta && !isDuel;
            _result.BattleResultPanel.ClanResourceDeltaObject.SetActive(showClanResourceDelta);
            var resultTextRectTransform = _result.BattleResultPanel.ResultText.rectTransform;
            // Example: a tourney with a clan delta keeps the original position, while a duel,
            // whose delta is always hidden, gets Vector2.zero.
            resultTextRectTransform.anchoredPosition = (isDuel || isTourney) && !showClanResourceDelta
                ? Vector2.zero
                : (Vector2)_originalResultTextAnchoredPosition;
            _result.ResourcesPanel.Title.gameObject.SetActive(!(isDuel || isTourney));
            _result.BattleResultPanel.RatingDelta.transform.parent.gameObject.SetActive(!(isDuel || isTourney));
            _result.DuelOrTourneyPanel.gameObject.SetActive(isDuel || isTourney);
            _result.DuelText.gameObject.SetActive(data.BattleEntry.BattleType == BattleType.DUEL_BATTLE_TYPE);
            _result.TourneyText.gameObject.SetActive(data.BattleEntry.BattleType == BattleType.TOURNEY_BATTLE_TYPE);
            if (data.BattleEntry.BattleType == BattleType.TOURNEY_BATTLE_TYPE)
            {
                // Tourney entries also collapse the battle info tabs that Init showed.
                _battleInfoPanel.HideTabs();
            }
        }

        /// <summary>
        /// Revenge is offered only on non-duel battles where the local player defended and didn't
        /// win, while the battle is younger than RevengeTtlSeconds and no revenge time is recorded.
        /// Example: a loss 100 seconds ago with a TTL of 3600 and RevengeTime 0 is available.
        /// </summary>
        private bool IsRevengeAvailable()
        {
            if (Data.BattleEntry.BattleType == BattleType.DUEL_BATTLE_TYPE)
                return false;
            bool attackedByOpponent = Data.BattleEntry.Defender.Character.Id == Game.Id;
            bool haveLost = Data.BattleEntry.Result != BattleResultType.WIN;
            bool notOutdated = GameTime.ServerTime - Data.BattleEntry.BattleTime < DataHelper.Pvp.GetPvpSettings().RevengeTtlSeconds;
            return attackedByOpponent && haveLost && notOutdated && (!Data.BattleEntry.HasRevengeTime || Data.BattleEntry.RevengeTime == 0);
        }

        /// <summary>
        /// Marked complete when the player defended, lost, and the recorded revenge time is
        /// positive and equal to the battle time.
        /// </summary>
        private bool IsRevengeComplete()
        {
            if (Data.BattleEntry.BattleType == BattleType.DUEL_BATTLE_TYPE)
                return false;

            bool attackedByOpponent = Data.BattleEntry.Defender.Character.Id == Game.Id;
            bool haveLost = Data.BattleEntry.Result != BattleResultType.WIN;
            return attackedByOpponent && haveLost
                                      && Data.BattleEntry.RevengeTime > 0
                                      && Data.BattleEntry.BattleTime == Data.BattleEntry.RevengeTime;
        }

        private void SetRevengeButtonVisibility(bool visible)
        {
            _result.RevengeButton.gameObject.SetActive(visible);
        }

        private void SetRevengeCompleteLabelVisibility(bool visible)
        {
            _result.RevengeCompleteLabel.gameObject.SetActive(visible);
        }

        /// <summary>
        /// Adds a Desaturation component for dimming. When remainInteractable is true the button
        /// still takes clicks, which the share button needs so its handler can explain the
        /// cooldown.
        /// </summary>
        private void DisableButton(Button button, bool remainInteractable)
        {
            if (_desaturations.ContainsKey(button))
            {
                return;
            }
            _desaturations.Add(button, button.gameObject.AddComponent<Desaturation>());
            if (!remainInteractable)
            {
                button.interactable = false;
            }
        }

        /// <summary>
        /// The replay must be supported, have a positive id, not have failed to load, and the
        /// server time must be earlier than a fixed number of seconds after BattleTime. Example:
        /// with BattleTime 1000, it is available until server time 605799.
        /// </summary>
        private bool IsReplayAvailable()
        {
            return !_notAvailable
                   && Data.ReplaySupported
                   && Data.BattleEntry.HasReplayId
                   && Data.BattleEntry.ReplayId > 0
                   && GameTime.ServerTime < Data.BattleEntry.BattleTime + 604800;
        }

        /// <summary>
        /// Called after a replay or revenge request is sent so it can't be sent twice. Sharing
        /// stays clickable.
        /// </summary>
        private void DisableButtons()
        {
            DisableButton(_result.RevengeButton, false);
            DisableButton(_result.ReplayButton, false);
            DisableButton(_battleStatisticButton, false);
            DisableButton(_result.ShareReplayButton, true);
        }

        /// <summary>
        /// Runs every frame so the share button reflects chat cooldowns as they start and end.
        /// </summary>
        private void Update()
        {
            UpdateShareReplayButtonState();
        }

        /// <summary>
        /// While the button is inactive this returns early and leaves the previous handler in
        /// place. When sharing is possible, the dimming is removed; otherwise the button is dimmed
        /// but stays clickable, and clicks go to the cooldown message.
        /// </summary>
        private void UpdateShareReplayButtonState()
        {
            if (!_result.ShareReplayButton.gameObject.activeInHierarchy)
            {
                return;
            }
            if (Main.Instance.Session.Chat.IsReplaySharingAvailable())
            {
                _clickShareReplayHandler = OnShareReplay;
                Desaturation desaturation;
                if (_desaturations.TryGetValue(_result.ShareReplayButton, out desaturation))
                {
                    Destroy(desaturation);
                    _desaturations.Remove(_result.ShareReplayButton);
                }
            }
            else
            {
                _clickShareReplayHandler = OnShareReplayNotAvailable;
                DisableButton(_result.ShareReplayButton, true);
            }
        }

        public void OnClickYourPower()
        {
            var simpleTooltip = Main.Instance.GuiManager.ShowTooltip<SimpleTooltip>(GetComponentInParent<GuiBase>(),
                _result.BattleResultPanel.YourPowerButtonTransform.position);
            simpleTooltip.Init(Localization.Get("LID.YourPowerHint"), SimpleTooltip.ArrowPointing.Down, SimpleTooltip.Background.Transparent);
        }

        public void OnClickOpponentPower()
        {
            var simpleTooltip = Main.Instance.GuiManager.ShowTooltip<SimpleTooltip>(GetComponentInParent<GuiBase>(),
                _result.BattleResultPanel.OpponentPowerButtonTransform.position);
            simpleTooltip.Init(Localization.Get("LID.EnemiesPowerHint"), SimpleTooltip.ArrowPointing.Down, SimpleTooltip.Background.Transparent);
        }

        /// <summary>
        /// Runs the revenge checker first and passes this method itself as the checker's callback.
        /// The local functions hide the attack log dialog or show it again for the checker's dialog
        /// flow.
        /// </summary>
        public void OnClickRevenge()
        {
            void ShowHideAction()
            {
                Main.Instance.GuiManager.TryPerformActionOnActiveDialog<AttackLogDialog>(dialog => { dialog.Hide(false); });
            }

            void ShowAction()
            {
                Main.Instance.GuiManager.ShowDialog<AttackLogDialog>();
            }

            // Created once per panel and kept, so later clicks reuse the same checker case.
            _revengeCheckerCase = _revengeCheckerCase ?? CheckerCaseFactory.CreateForAllReadySpellsInUse(ShowHideAction, ShowAction);
            if (!ComplexChecker.CheckAndShowDialog(_revengeCheckerCase, OnClickRevenge))
            {
                return;
            }
            // A request already waiting for a response blocks any new one.
            if (_checkWaitingForReplayResponse())
            {
                Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.AttackLog.Wait.Response"));
            }
            else
            {
                if (IsRevengeAvailable())
                {
                    // Revenge is requested with the battle time and the attacker's id. Buttons are
                    // then dimmed and the dialog is told to wait for the response.
                    BattleCommands.SendScoutRevenge(Data.BattleEntry.BattleTime, Data.BattleEntry.Attacker.Character.Id);
                    DisableButtons();
                    _onReplayButtonClicked();
                }
                else
                {
                    Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.AttackLog.Revenge.Not.Exists"));
                }
            }
        }

        public void OnClickReplay()
        {
            if (_checkWaitingForReplayResponse())
            {
                Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.AttackLog.Wait.Response"));
            }
            else
            {
                if (IsReplayAvailable())
                {
                    // On a failed replay request, the flag hides the replay buttons through
                    // UpdateButtons and the dialog is notified. On success, the dialog handles the
                    // response.
                    BattleCommands.SendGetReplayWithCustomErrorHandler(Data.BattleEntry.ReplayId, () =>
                    {
                        _notAvailable = true;
                        UpdateButtons();
                        _onReplayError();
                    });
                    DisableButtons();
                    _onReplayButtonClicked();
                }
                else
                {
                    BattleCommands.ShowDefaultNoReplayMessage();
                }
            }
        }

        public void OnClickShareReplay()
        {
            // Dispatches to sharing or the cooldown message, as chosen by
            // UpdateShareReplayButtonState.
            _clickShareReplayHandler();
        }

        private void OnShareReplay()
        {
            var dialog = Main.Instance.GuiManager.ShowDialog<Dialogs.ShareToChat.ShareToChatDialog>();
            dialog.Init(new ShareReplayController(Data.BattleEntry.ReplayId, Data.BattleEntry.CopiedLocationChanges));
        }
        
        public void OnClickBattleStatistic()
        {
            var battleStatisticDialog = Main.Instance.GuiManager.ShowDialog<BattleStatisticDialog>();
            // Statistics are keyed by replay id and told which side the local player was on.
            bool isAttacker = Data.BattleEntry.Attacker.Character.Id == Game.Id;
            battleStatisticDialog.Init(Data.BattleEntry.ReplayId, isAttacker);
            battleStatisticDialog.HideHomeButton();
        }

        /// <summary>
        /// Shows the time until the earlier of the clan and global replay cooldowns ends, clamped
        /// at zero. Example: clan ends at 1200, global at 1500, now 1000 gives 200 seconds; if both
        /// have already ended, 0 is shown.
        /// </summary>
        private static void OnShareReplayNotAvailable()
        {
            int chatClanEndTime = Main.Instance.Session.Chat.Clan.GetReplayCooldown().GetEndTime();
            int chatGlobalEndTime = Main.Instance.Session.Chat.Global.GetReplayCooldown().GetEndTime();
            int now = GameTime.ServerTime;
            int timeRemain = Math.Min(chatClanEndTime, chatGlobalEndTime) - now;
            if (timeRemain < 0)
            {
                timeRemain = 0;
            }
            Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.AttackLog.Replay.SharingNotAvailable",
                DateUtils.FormatSeconds(timeRemain, 2)));
        }

        public void OnClickOpponent()
        {
            bool isAttacker = Data.BattleEntry.Attacker.Character.Id == Game.Id;
            BattleEntry.Types.CharacterEntry opponent = isAttacker ? Data.BattleEntry.Defender : Data.BattleEntry.Attacker;
            CharacterTooltipContext context;
            // When the battle copied location changes, the tooltip context carries them. Both
            // branches set a back action that reopens the attack log.
            if (Data.BattleEntry.HasCopiedLocationChanges)
            {
                context = CharacterTooltipContext.CreateDefaultWithCopyChanges(opponent.Character, Data.BattleEntry.CopiedLocationChanges);
                context.SetBackAction(OnBackToDialog);
            }
            else
            {
                context = CharacterTooltipContext.CreateDefault(opponent.Character);
                context.SetBackAction(OnBackToDialog);
            }
            
            // The tooltip opens only when the context offers at least one button.
            if (context.HasButtons())
            {
                var characterTooltip = Main.Instance.GuiManager.ShowTooltip<CharacterTooltip>(GetComponentInParent<GuiBase>(),
                    _result.OpponentPanel.InfoButtonImage.transform.position);
                characterTooltip.Init(context);
            }
        }

        /// <summary>
        /// Reopens the attack log on the tab that matches the local player's side in this battle.
        /// </summary>
        private void OnBackToDialog()
        {
            var dialog = Main.Instance.GuiManager.ShowDialog<AttackLogDialog>();
            dialog.SelectTab(Data.BattleEntry.Attacker.Character.Id == Game.Id
                ? AttackLogPageType.Attack
                : AttackLogPageType.Defense);
        }

        /// <summary>
        /// Re-enables every dimmed button, including those made non-interactable, and destroys
        /// their Desaturation components. It also resets the replay-failed flag and removes the
        /// resource views created by InitResults.
        /// </summary>
        public override void Clear()
        {
            _notAvailable = false;
            foreach (var pair in _desaturations)
            {
                pair.Key.interactable = true;
                Destroy(pair.Value);
            }
            _desaturations.Clear();
            _result.ResourcesPanel.Grid.transform.DestroyChildren();
        }

        /// <summary>
        /// Creates one hero slot and MaxWarriorsCount unit slots, tinted with the side's background
        /// color. They are handed to the panel in that order: hero first, then units 0–5.
        /// </summary>
        private void InitWarriorSlots(LogInfo gui, BattleInfoPanel.IPlayerInfo playerInfo, out List<AttackLogSlot> unitSlots, out HeroSlotView heroSlot)
        {
            var transforms = new List<Transform>();
            heroSlot = Instantiate(_heroSlotPrefab);
            transforms.Add(heroSlot.transform);
            unitSlots = new List<AttackLogSlot>();
            for (int i = 0; i < MaxWarriorsCount; i++)
            {
                var slot = Instantiate(_unitSlotPrefab);
                slot.InitColor(gui.WarriorBackgroundColor);
                transforms.Add(slot.transform);
                unitSlots.Add(slot);
            }
            playerInfo.SetUnits(transforms);
        }

        /// <summary>
        /// Returns the pool item at index, creating it when the pool is too short. New items are
        /// appended, which works because callers pass indexes 0, 1, 2… in order, so a missing index
        /// always equals pool.Count. Example: with two pooled icons, index 2 instantiates a third.
        /// </summary>
        private static IconWithTooltip GetOrCreate(IList<IconWithTooltip> pool, IconWithTooltip prefab, int index, string icon, string name)
        {
            IconWithTooltip iconWithTooltip;
            if (pool.Count <= index)
            {
                iconWithTooltip = Instantiate(prefab);
                pool.Add(iconWithTooltip);
            }
            else
            {
                iconWithTooltip = pool[index];
            }
            iconWithTooltip.Init(icon, name, true);
            return iconWithTooltip;
        }

        /// <summary>
        /// Looks up the spell's icon and name by id and reuses the spell pool slot at this index.
        /// </summary>
        private IconWithTooltip GetOrCreateSpellSlot(int index, int spellId)
        {
            Spell spellData = DataHelper.Spells.GetSpell(spellId);
            return GetOrCreate(_spellsPool, _spellSlot, index, spellData.Icon, spellData.Name);
        }

        /// <summary>
        /// Same as the spell slot, but uses the defence subtype's icon and name and the defence
        /// pool.
        /// </summary>
        private IconWithTooltip GetOrCreateDefenceSlot(int index, int defenceId)
        {
            var defenceType = DataHelper.DefenceData.GetSubtype(defenceId);
            return GetOrCreate(_defencesPool, _defenceIconPrefab, index, defenceType.Icon, defenceType.Name);
        }

        /// <summary>
        /// Runs before Init can be used, because it creates the battle info panel and both sides'
        /// slots. The photo cache lock taken here is released in OnDestroy.
        /// </summary>
        protected void Awake()
        {
            UnitsPhotoContainer.Instance.LockCache();
            RectTransform rectTransform = _result.BattleResultPanel.ResultText.rectTransform;
            _originalResultTextAnchoredPosition = rectTransform.anchoredPosition;
            _battleInfoPanel = Instantiate(_battleInfoPanelPrefab, _battleInfoBattleContainer, false);
            InitWarriorSlots(_you, _battleInfoPanel.Attacker, out _attackerUnitSlots, out _attackerHeroSlot);
            InitWarriorSlots(_opponent, _battleInfoPanel.Defender, out _defenderUnitSlots, out _defenderHeroSlot);
        }

        protected void OnDestroy()
        {
            UnitsPhotoContainer.Instance.UnlockCache();
        }
        
        #region Nested type: LogInfo

        /// <summary>
        /// Scene references and the slot color for one side of the page.
        /// </summary>
        [Serializable]
        private struct LogInfo
        {
            public RectTransform _clanEmblemContainer;
            public Text _clanName;
            public ClanEmblemView _emblemPrefab;
            public Color WarriorBackgroundColor;
        }

        #endregion

        #region Nested type: Result

        /// <summary>
        /// Inspector-assigned views for the result, opponent and resources areas and the action
        /// buttons.
        /// </summary>
        [Serializable]
        private struct Result
        {
            public ResultPanel BattleResultPanel;
            public OpponentInfoPanel OpponentPanel;
            public ResourcesInfoPanel ResourcesPanel;
            public Button ReplayButton;
            public Button RevengeButton;
            public Button ShareReplayButton;
            public Text RevengeCompleteLabel;
            public Text ReplayNotAvailableLabel;

            public GameObject DuelOrTourneyPanel;
            public GameObject TourneyPanel;
            public GameObject DuelText;
            public GameObject TourneyText;

            [Serializable]
            public struct OpponentInfoPanel
            {
                public Text Title;
                public Text Name;
                public Text Level;
                public GameObject RatingImage;
                public GameObject TourneyImage;
                public Text Rating;
                public Text TimeAgoText;
                public Image InfoButtonImage;
            }

            [Serializable]
            public struct ResourcesInfoPanel
            {
                public Text Title;
                public GridLayoutGroup Grid;
                public PriceView PriceViewPrefab;
            }

            [Serializable]
            public struct ResultPanel
            {
                public ResultColors Colors;
                public RectTransform YourPowerButtonTransform;
                public RectTransform OpponentPowerButtonTransform;
                public Image Background;
                public Text ResultText;
                public Text RatingDelta;
                public Text ClanResourceDelta;
                public GameObject ClanResourceDeltaObject;

                [Serializable]
                public struct ResultColors
                {
                    public Color WinColor;
                    public Color DefeatColor;
                }
            }
        }

        #endregion
    }
}
