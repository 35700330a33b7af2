/*
 * Builds the screen shown before a PvP attack, which sets the player's squad, hero and spells
 * against the scouted owner's barracks units, hero and defences in one battle info panel. Init
 * must run first: it takes the scouted location from the game, and Start then uses that location
 * to fill prices, slots and power. Attacking and changing the opponent each run through a checker
 * step and then call a callback that the caller sets through SetAttackCallback or
 * SetChangeOpponentCallback. While a request is pending, a shared waiting flag shows the throbber
 * and makes HandleBack do nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;
using Sh.Checkers;
using Sh.Defence;
using Sh.ServerInteraction;
using Sh.Settings;
using static Sh.Settings.Resources.Types;
using Sh.Units;
using Sh.Units.Power;
using Sh.Units.Stats;
using Sh.UnityUI;
using Sh.UnityUI.BattleInfo;
using Sh.UnityUI.Dialogs.Components;
using Sh.UnityUI.Dialogs.Heroes;
using Sh.UnityUI.Dialogs.UnitInfo;
using Sh.UnityUI.GuiSystem;
using Sh.UnityUI.Screens.Components;
using Sh.Utils;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;
using HeroMainDialog = Sh.UnityUI.Dialogs.Heroes.HeroMainDialog;

namespace Sh.UnityUI.Screens {
    public class ScoutScreen : BaseScreen {

        [SerializeField] private ScoutScreenHUD _hud;
        [SerializeField] private PriceView _attackPrice;
        [SerializeField] private PriceView _changeOpponentPrice;
        [SerializeField] private UnitWarriorSlot _slotPrefab;
        [SerializeField] private Dialogs.Components.Slots.Hero.HeroSlotView _heroSlotPrefab;
        [SerializeField] private RectTransform _hideButtonArrow;
        [SerializeField] private RectTransform _unitsPanel;
        [SerializeField] private Button _attackButton;
        [SerializeField] private Button _changeOpponentButton;
        [SerializeField] private RectTransform _noUnitsPanel;
        [SerializeField] private BattleInfoPanel _battleInfoPanelPrefab;
        [SerializeField] private RectTransform _battleInfoPanelContainer;
        [SerializeField] private IconWithTooltip _spellSlot;
        [SerializeField] private IconWithTooltip _defenceIconPrefab;
        [SerializeField] private RectTransform _throbberBack;
        /// <summary>
        /// Starts true, so the panel counts as visible until the first toggle.
        /// </summary>
        private bool _unitsShown = true;
        /// <summary>
        /// Set only in Init; null if the current game location is not a ScoutedLocation.
        /// </summary>
        private ScoutedLocation _location;
        private Action _attackAction;
        private Action _changeOpponentAction;
        /// <summary>
        /// Both lists stay null until InitUnits runs, and then hold the stats and units of the
        /// filled attacker slots in slot order.
        /// </summary>
        [CanBeNull] private List<UnitStats> _attackerUnitStats;
        [CanBeNull] private List<Unit> _attackerUnits;
        private bool _waitingForResponse;
        /// <summary>
        /// Built lazily by GoToPvp and reused on later calls; Init clears it so a new visit builds
        /// a fresh one.
        /// </summary>
        private CheckerCase _goToPvpCheckerCase;

        [CanBeNull] private BattleInfoPanel _battleInfoPanel;

        /// <summary>
        /// Runs after Init has set _location. The panel is created first because RefreshPrices does
        /// not touch it, but every Init* step below writes into its Attacker or Defender side.
        /// </summary>
        protected void Start() {
            _battleInfoPanel = Instantiate(_battleInfoPanelPrefab);
            _battleInfoPanel.transform.SetParent(_battleInfoPanelContainer, false);
            _battleInfoPanel.SetTabsPosition(_unitsPanel);
            _battleInfoPanel.Attacker.SetTitle(Localization.Get("LID.YourSquad:"));
            _battleInfoPanel.Defender.SetTitle(Localization.Get("LID.TravelInfo.EnemySquad"));

            RefreshPrices();
            InitUnits();
            InitSpels();
            InitDefences();

            _battleInfoPanel.RefreshViews();

            // The attack button stays clickable with an empty squad; it only looks desaturated,
            // and OnAttack shows a warning message instead of attacking.
            if (_location.GetAttackerSquad().IsEmpty()) {
                _noUnitsPanel.gameObject.SetActive(true);
                _attackButton.image.material = Main.Instance.MaterialsCollection.DesaturateMaterial;
            }
        }

        public override void HandleBack() {
            // Back is ignored while a request is pending, so the screen cannot be left halfway
            // through an attack or opponent change.
            if (!_waitingForResponse) {
                GoBack();
            }
        }

        public override bool ShouldBeCached() {
            return false;
        }

        public void HandleGoHome() {
            // The throbber goes up before the reload, and the pending flag also stops HandleBack
            // from starting a second reload.
            SetWaitingForResponse(true);
            GoBack();
        }

        private void GoBack() {
            Main.Instance.SceneController.Reload(ReloadReason.ReturnFromVisit);
        }

        public void Init() {
            _location = Game.Instance.Location as ScoutedLocation;
            _goToPvpCheckerCase = null;
            _hud.Init(ProfileButtonClicked, LevelBar.LevelBarType.Scout);
        }

        private void RefreshPrices() {
            RefreshAttackPrice();
            RefreshChangeOpponentPriceAndButtonVisibility();
        }

        private void RefreshAttackPrice() {
            // Only the first price entry is shown. When the price list is empty, the price view is
            // hidden and no affordability check is made.
            var attackPrice = _location.PvpPointInfo.AttackPrice.ValuesList.FirstOrDefault();

            if (attackPrice == null) {
                _attackPrice.gameObject.SetActive(false);
                return;
            }

            var price = ResourcesCollection.CreateFromData(_location.PvpPointInfo.AttackPrice);
            var notEnoughResources = _location.OurResources.GetInsufficientResources(price);
            // The colour is red as soon as any resource in the full price falls short, even one
            // that is not the first entry shown.
            var priceColor = notEnoughResources.IsEmpty() ? Color.white : Color.red;
            _attackPrice.Init(attackPrice.Type, attackPrice.Value, priceColor);
        }

        private void RefreshChangeOpponentPriceAndButtonVisibility() {
            var shouldChange = Main.Instance.Session.TravelMap.PvP.CanChangePvpOpponent(_location.PvpPointInfo, _location.AttackerThroneLevel);
            // The button also shows when the player's clan id matches the clan loaded with the
            // location owner, even when CanChangePvpOpponent says no.
            shouldChange = shouldChange
                           || (Main.Instance.Session.ClanManager.IsPlayerInClan()
                               && _location.Owner.ClanDataFromLocationLoad != null
                               && _location.Owner.ClanDataFromLocationLoad.Id
                               == Main.Instance.Session.ClanManager.GetPlayerClan().Id);

            if (!shouldChange) {
                _changeOpponentButton.gameObject.SetActive(false);
                return;
            }

            var price = DataHelper.Pvp.GetChangePvpOpponentPrice(_location.AttackerThroneLevel);
            var notEnoughResources = _location.OurResources.GetInsufficientResources(new ResourcesCollection(price));
            if (notEnoughResources.IsEmpty()) {
                // When the price is affordable, the boolean overload is used in place of a red
                // colour.
                _changeOpponentPrice.Init(price.Key, price.Value, false, true, true);
            } else {
                _changeOpponentPrice.Init(price.Key, price.Value, Color.red);
            }
        }

        private void InitUnits() {
            _attackerUnitStats = new List<UnitStats>();
            _attackerUnits = new List<Unit>();

            var attackerUnitsSlots = new List<Transform>();

            // The hero slot goes before the unit slots, so it comes first in the attacker row.
            if (_location.GetAttackerSquad().HasHero()) {
                var heroSlot = Instantiate(_heroSlotPrefab);
                var viewModel = new Dialogs.Components.Slots.Hero
                    .DefaultHeroSlotViewModel(_location.GetAttackerSquad().GetHero(), Dialogs.Components.Slots.Hero.HeroSlotGeometryType.Visit)
                    .SetOpenFriendlyImmutableDialogOnClickHandler();
                heroSlot.SetViewModel(viewModel);

                attackerUnitsSlots.Add(heroSlot.transform);
            }

            // One slot per possible squad place, so free places appear as empty scout slots. For
            // example, a max size of 4 with units only at indices 0 and 2 gives hero, unit, empty,
            // unit, empty.
            for (var i = 0; i < _location.AttackerMaxSquadSize; i++) {
                var slot = Instantiate(_slotPrefab);
                var unitEntry = _location.GetAttackerSquad().GetUnitAtIndex(i);
                if (unitEntry != null) {
                    // Do not load heal state because we will do fake heal later
                    var fakeUnitEntry = new UnitEntry(unitEntry.Id, unitEntry.Sex, unitEntry.Accepted, unitEntry.Name, unitEntry.PotentialId,
                        unitEntry.BaseStatsList, unitEntry.ChildState, 0, unitEntry.Pregnancy, unitEntry.CurrentStatsList, unitEntry.SlotsList,
                        unitEntry.BaseEquipmentsList, unitEntry.HasLastHealTimeStamp ? unitEntry.LastHealTimeStamp : (int?) null, 
                        unitEntry.QueueState, unitEntry.AcceptedSlotsList, unitEntry.PregnancyCooldown);
                    // The unit is built from the copied entry together with the squad's stats
                    // modifier container, so its stats take in squad-wide modifiers.
                    var unit = UnitsManager.CreateUnitFromEntry(fakeUnitEntry, _location.GetAttackerSquad().CreateAppendingUnitStatsModifierContainer(), true);
                    unit.gameObject.transform.position = new Vector3(-100, -100);
                    // Healing follows GetHealSettings, which depends on the attacker's hospital or
                    // throne level rather than on the scouted location.
                    unit.GetComponent<HealUnitComponent>().SetCustomHealSettings(GetHealSettings());

                    slot.InitwithClickHandler(unit, true, false, u => {
                        var dialog = Main.Instance.GuiManager.ShowDialog<UnitInfoDialog>();
                        var context = new UnitInfoDialogContext(
                            isOnlyViewMode: true,
                            isEditableUnit: false,
                            destroyOriginal: false,
                            hidePotential: false,
                            locationResources: OurResourcesContext.Instance);
                        // The dialog gets the whole _attackerUnits list. That list is still being
                        // filled during this loop, but by the time a click happens it holds every
                        // filled slot.
                        dialog.Init(unit, _attackerUnits, context);
                    });

                    // The collected stats are later passed to the go-to-PvP checker as the battle
                    // squad.
                    _attackerUnitStats.Add(unit.GetStats());
                    _attackerUnits.Add(unit);
                } else {
                    slot.InitEmptyScout();
                }

                attackerUnitsSlots.Add(slot.transform);
            }

            _battleInfoPanel.Attacker.SetUnits(attackerUnitsSlots);
            _battleInfoPanel.Attacker.SetPower(_location.GetAttackerSquad().GetPower());

            var defenderUnitsSlots = new List<Transform>();

            if (_location.Heroes.HasHero()) {
                var heroSlot = Instantiate(_heroSlotPrefab);
                var viewModel = new Dialogs.Components.Slots.Hero
                    .DefaultHeroSlotViewModel(_location.Heroes.GetHero(), Dialogs.Components.Slots.Hero.HeroSlotGeometryType.Visit)
                    .SetBackgroundType(Dialogs.Components.Slots.Hero.HeroSlotIconBackgroundType.Enemy)
                    .SetOpenEnemyImmutableDialogOnClickHandler(HeroMainDialog.DefaultHeroDialogOwnerViewModel.CreateFromLocationOwner(_location.Owner));
                    
                heroSlot.SetViewModel(viewModel);

                defenderUnitsSlots.Add(heroSlot.transform);
            }

            // Defender units are read from the barracks room of the loaded location. Find returns
            // the first match, and the code expects such a room to exist.
            var barracksRoom = Game.Instance.Location.Rooms.Find(item => item.Room.Type == Room.Types.Type.BARRACKS);
            var defenderUnits = barracksRoom.GetWorkers().ToList();
            foreach (var barrackUnit in defenderUnits) {
                var slot = Instantiate(_slotPrefab);
                slot.InitwithClickHandler(barrackUnit, false, true, unit => {
                    var dialog = Main.Instance.GuiManager.ShowDialog<UnitInfoDialog>();
                    dialog.InitOnlyView(unit, false, defenderUnits);
                });
                defenderUnitsSlots.Add(slot.transform);
            }

            // The defender's power is computed here from the barracks workers and the location's
            // hero, while the attacker's power comes straight from the squad.
            var defenderPower = PowerHelper.FromUnits(defenderUnits, _location.Heroes.GetHero());
            _battleInfoPanel.Defender.SetUnits(defenderUnitsSlots);
            _battleInfoPanel.Defender.SetPower(defenderPower);
        }

        private void InitSpels() {
            var spels = new List<Transform>();
            // One icon per attacker spell, with icon and name looked up in the spell settings by
            // id.
            foreach (var spell in _location.AttackerSpells) {
                var slot = Instantiate(_spellSlot);
                var setting = DataHelper.Spells.GetSpell(spell.Id);
                slot.Init(setting.Icon, setting.Name, true);
                spels.Add(slot.transform);
            }

            _battleInfoPanel.Attacker.SetSpells(spels);
        }

        private void InitDefences() {
            var defences = new List<Transform>();
            var arsenalRoom = Game.Instance.Location.Rooms.Find(item => item.Room.Type == Room.Types.Type.ARSENAL);
            var archers = arsenalRoom.GetComponent<ArsenalRoom>();

            // A defence type is shown only if it is unlocked, not being upgraded, and has a
            // selected subtype.
            foreach (var dt in archers.GetDefenceTypes()) {
                if (!dt.IsUnlocked().Available || dt.UpgradeState.IsUpgrading()) {
                    continue;
                }

                var subtypeRecord = dt.GetSelectedSubtype();
                if (subtypeRecord == null) {
                    continue;
                }

                var subtype = subtypeRecord.Data;

                var slot = Instantiate(_defenceIconPrefab);
                slot.Init(subtype.Icon, subtype.Name, true);
                defences.Add(slot.transform);
            }

            _battleInfoPanel.Defender.SetDefences(defences);
        }

        public void OnAttack() {
            // Nothing happens if the captcha battle check fails.
            if (!Main.Instance.Session.Captcha.CheckForBattleDebuff()) {
                return;
            }

            if (_location.GetAttackerSquad().IsEmpty()) {
                Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Barracks.GoToBattleFailed.NoWorkers"), ColorUtils.Warning);
            } else {
                var clanId = Main.Instance.Session.ClanManager.GetPlayerClanSafe().Id;
                // A warning dialog comes up only when the player's clan id matches the owner's
                // clan loaded with the location. Otherwise the attack goes ahead at once.
                if (_location.Owner.ClanDataFromLocationLoad != null
                    && clanId == _location.Owner.ClanDataFromLocationLoad.Id) {
                    var dialog = Main.Instance.GuiManager.ShowDialog<AttackWarningDialog>();
                    var changeOpponentPrice = DataHelper.Pvp.GetChangePvpOpponentPrice(_location.AttackerThroneLevel);
                    // The warning offers a change of opponent, with its price for the attacker's
                    // throne level, only when PvP rules allow it. Otherwise the dialog offers just
                    // the attack.
                    if (Main.Instance.Session.TravelMap.PvP.CanChangePvpOpponent(_location.PvpPointInfo, _location.AttackerThroneLevel)) {
                        dialog.Init(changeOpponentPrice.Key, changeOpponentPrice.Value);
                        dialog.OnAttack += GoToPvp;
                        dialog.OnChangeOpponent += OnChangeOpponent;
                    } else {
                        dialog.Init();
                        dialog.OnAttack += GoToPvp;
                    }
                } else {
                    GoToPvp();
                }
            }
        }

        private void GoToPvp() {
            // The case is built once with the attack price and squad stats, so later re-entries
            // through the checker's callback reuse the same case.
            if (_goToPvpCheckerCase == null) {
                var charge = ResourcesCollection.CreateFromData(_location.PvpPointInfo.AttackPrice);
                _goToPvpCheckerCase = CheckerCaseFactory.CreateForGoToPvp(
                    battleSquadStats: _attackerUnitStats,
                    maxBattleSquadSize: _location.AttackerMaxSquadSize,
                    travelPrice: charge);
            }

            // GoToPvp passes itself as the checker callback. If the check fails, nothing more
            // happens here.
            if (!ComplexChecker.CheckAndShowDialog(_goToPvpCheckerCase, GoToPvp)) {
                return;
            }

            // Prices are refreshed before the request is sent, then the screen is locked until a
            // response comes back.
            RefreshPrices();
            SetWaitingForResponse(true);

            // The attack callback must have been set through SetAttackCallback beforehand, since
            // it is called here without a check.
            _attackAction();
        }

        /// <summary>
        /// This flag drives both the throbber and the HandleBack guard. Nothing in this class sets
        /// it back to false; that is left to callers.
        /// </summary>
        public void SetWaitingForResponse(bool value) {
            _throbberBack.gameObject.SetActive(value);
            _waitingForResponse = value;
        }

        public void OnChangeOpponent() {
            ChangeOpponent();
        }

        private void ChangeOpponent() {
            // The price is built from the session owner's throne room grade and passed to the
            // checker. A new case is created on each call, unlike GoToPvp.
            var price = new ResourcesCollection(DataHelper.Pvp.GetChangePvpOpponentPrice(Main.Instance.Session.Owner.ThroneRoomGrade));

            var caze = CheckerCaseFactory.CreateForChangePvpOpponent(price);
            if (!ComplexChecker.CheckAndShowDialog(caze, ChangeOpponent)) {
                return;
            }

            RefreshPrices();
            SetWaitingForResponse(true);

            // The change-opponent callback must have been set through SetChangeOpponentCallback
            // beforehand.
            _changeOpponentAction();
        }

        private void ShowUnits() {
            // The guard keeps a repeated call from moving the panel a second time. Show moves it
            // up 610 and Hide moves it down 610, so one of each returns it to where it started.
            if (_unitsShown) {
                return;
            }

            _unitsShown = true;
            var op = TweenPosition.Begin(_unitsPanel.gameObject, 0.75f, new Vector3(_unitsPanel.localPosition.x, _unitsPanel.localPosition.y + 610));
            op.method = UITweener.Method.EaseOut;
            // The arrow's y scale of 1 or -1 flips it so it points the way the next toggle will
            // move the panel.
            _hideButtonArrow.localScale = new Vector3(1, 1);
        }

        private void HideUnits() {
            if (!_unitsShown) {
                return;
            }

            _unitsShown = false;
            var op = TweenPosition.Begin(_unitsPanel.gameObject, 0.75f, new Vector3(_unitsPanel.localPosition.x, _unitsPanel.localPosition.y - 610));
            op.method = UITweener.Method.EaseOut;
            _hideButtonArrow.localScale = new Vector3(1, -1);
        }

        public void UnitsButtonClicked() {
            if (_unitsShown) {
                HideUnits();
            } else {
                ShowUnits();
            }
        }

        public void ProfileButtonClicked() {
            var dialog = Main.Instance.GuiManager.ShowDialog<ProfileDialog>();
            // The HUD calls this handler, which is registered in Init. The owner id comes from the
            // game location, and the changes come from the scouted point's PvP info.
            dialog.Init(Game.Instance.Location.Owner.Id, _location.PvpPointInfo.LocationChanges, null);
        }

        public void SetAttackCallback(System.Action value) {
            _attackAction = value;
        }

        public void SetChangeOpponentCallback(System.Action value) {
            _changeOpponentAction = value;
        }

        /// <summary>
        /// If the healing-improvement feature is on and the attacker has a hospital, that
        /// hospital's heal settings are used when a room with a matching grade and stack size is
        /// found. Otherwise it falls back to the castle settings.
        /// </summary>
        public TimeInterval GetHealSettings() {
            if (Main.Instance.Session.Features.HasFeature(LocationFeature.Types.FeatureType.HEALING_IMPROVEMENT)) {
                var hospitalGrade = _location.AttackerHospitalLevel;
                var hospitalStack = _location.AttackerHospitalStackSize;

                if (hospitalGrade > 0) {
                    var hospital = DataHelper.GetAllRooms().FirstOrDefault(item =>
                        item.Type == Room.Types.Type.HOSPITAL && item.Grade == hospitalGrade && item.StackSize == hospitalStack);
                    if (hospital != null) {
                        return hospital.HealSettings;
                    }
                }
            }

            // A throne level of 0 is treated as 1, so level 0 gets the castle settings for level
            // 1, and level 3 gets those for level 3.
            return DataHelper.GetCastleHealSettings(_location.AttackerThroneLevel == 0 ? 1 : _location.AttackerThroneLevel);
        }
    }
}
