/*
 * Runs the battle HUD on top of a battle calculator: it shows per-side health bars, a countdown
 * timer, the time-scale (speed) button and the ability buttons, and passes button presses back to
 * the calculator. Init must run first, because it sets the timer, the replay flag, the time scale
 * and which name/wave view is used. InitBattleData comes next: it subscribes to the calculator's
 * ability and turn events and builds the ability buttons, and DropAbilityButton does nothing until
 * it has run. Units register through AddUnit, and their HealthChanged events recompute both bars
 * from the shared unit list. OnDestroy removes every subscription made here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BattleEmulation;
using Facebook.Unity;
using Sh.Battle;
using Sh.Battle.DisplayController;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI.Dialogs.Premium;
using Sh.UnityUI.GuiSystem;
using Sh.UnityUI.ProgressBars;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;
using BattleObject = Sh.ServerInteraction.BattleObject;
using BattleUnit = Sh.Battle.BattleUnit;
using BattleSettings = BattleEmulation.BattleSettings;

namespace Sh.UnityUI.Screens {
    /// <summary>
    /// A screen whose serialized fields are assigned in the Unity inspector. Init and
    /// InitBattleData fill in the runtime fields below.
    /// </summary>
    public class BattleScreen : BaseScreen {
        [SerializeField]
        private CanvasGroup _canvasGroup;

        [SerializeField]
        private BaseProgressBar _attackerHealthBar;
        [SerializeField]
        private BaseProgressBar _defenderHealthBar;
        [SerializeField]
        private Text _attackerHealthText;
        [SerializeField]
        private Text _defenderHealthText;

        [SerializeField]
        private Text _timeScaleText;
        [SerializeField]
        private Text _timerText;
        [SerializeField]
        private AbilityButton _abilityButtonPrefab;
        [SerializeField]
        private HeroAbilityButton _heroAbilityButton;
        [SerializeField]
        private RectTransform _speedButton;
        [SerializeField]
        private RectTransform _homeButton;
        [SerializeField]
        private RectTransform _backButton;
        [SerializeField]
        private Image _attackerProgressImage;
        [SerializeField]
        private Image _defenderProgressImage;
        [SerializeField]
        private Sprite _redProgressSprite;
        [SerializeField]
        private Sprite _greenProgressSprite;
        [SerializeField]
        private SimpleNameWaveView _simpleNameWaveView;
        [SerializeField]
        private ClanWarNameWaveView _clanWarNameWaveView;
        [SerializeField]
        private DropAbilityButton _dropAbilityButtonPrefab;
        [SerializeField]
        private ModifierView _attackerDebuff;
        [SerializeField]
        private ModifierView _defenderDebuff;
        [SerializeField]
        private ModifierView _defenderBuff;
        [SerializeField]
        private Vector3 _heroAbilityButtonOffset;

        /// <summary>
        /// Holds only non-summon units. Each listed unit has OnUnitHealthChanged subscribed, and
        /// the handler is removed when the unit leaves the list or the screen is destroyed.
        /// </summary>
        private readonly List<BattleUnit> _units = new List<BattleUnit>();

        /// <summary>
        /// Both maxima are rebuilt from zero on every Refresh as the sum of MaxHealth over listed
        /// units of that side, so units removed by ClearDeadUnits stop counting.
        /// </summary>
        private int _defenderMaxHealth;
        private int _attackerMaxHealth;
        /// <summary>
        /// Set in Init. A replay always allows acceleration, whatever the location features are.
        /// </summary>
        private bool _isReplay;
        /// <summary>
        /// Index into TimeScales. LoadCorrectTimeScaleIndex clamps it and SpeedScale wraps it, so
        /// it stays in 0..Length-1.
        /// </summary>
        private int _timeScaleIndex;
        /// <summary>
        /// Stays null until Init runs, and Update skips the timer text until then.
        /// </summary>
        private IBattleTimer _battleTimer;
        private BattleCalculator _battleCalculator;
        /// <summary>
        /// When true, every ability use the calculator reports is also sent as a request through
        /// BattleCommands.
        /// </summary>
        private bool _sendCommandsToServer;
        /// <summary>
        /// SpeedScale cycles through these in order: 1x, 1.5x, 2x, then back to 1x.
        /// </summary>
        private readonly float[] _timeScalesDefault = {1, 1.5f, 2};
        /// <summary>
        /// Init sets this to the clan-war view for clan battles and to the simple view otherwise,
        /// and IncreaseWave forwards to whichever one was chosen.
        /// </summary>
        private IZoneNumView _zoneNumView;
        private readonly List<AbilityButton> _abilityButtons = new List<AbilityButton>();
        private readonly List<DropAbilityButton> _dropAbilityButtons = new List<DropAbilityButton>();

        /// <summary>
        /// When set, GoToHome calls this instead of reloading the scene.
        /// </summary>
        private Action _customReturnCallback;

        /// <summary>
        /// Every read of the scale table goes through this property.
        /// </summary>
        private float[] TimeScales {
            get { return _timeScalesDefault; }
        }

        public void SetVisible(bool visible) {
            // Only the alpha changes. The CanvasGroup's interactable and raycast settings stay as
            // they are.
            _canvasGroup.alpha = visible ? 1 : 0;
        }

        /// <summary>
        /// Steps that depend on _isReplay (the home button and BattleCanBeAccelerated) run after it
        /// is assigned, which is why the flag is set near the top.
        /// </summary>
        public void Init(BattleData battleData, int lastWaveNum, bool playerIsAttacker,
            IBattleTimer battleTimer) {
            Main.Instance.Audio.SwitchOnMusic();
            _battleTimer = battleTimer;
            _isReplay = battleData.IsReplay;
            // The home button shows only for replays outside the main tutorial. The clan-battle
            // branch below hides it again in favour of the back button.
            _homeButton.gameObject.SetActive(!Main.Instance.Session.Tutorial.IsUnderMainTutorial()
                && _isReplay);
            // When the player defends, the red and green bar sprites swap, so the player's own
            // side gets the green sprite.
            if (!playerIsAttacker) {
                _attackerProgressImage.sprite = _redProgressSprite;
                _defenderProgressImage.sprite = _greenProgressSprite;
            }
            // If acceleration is not allowed, the index is 0, so the battle starts at 1x
            // regardless of the saved choice.
            _timeScaleIndex = LoadCorrectTimeScaleIndex();
            Time.timeScale = TimeScales[_timeScaleIndex];
            SetTimeScaleText();

            BattleInitialState initialState = battleData.InitialState;
            if (initialState.BattleType == BattleType.CLAN_BATTLE_TYPE) {
                _homeButton.gameObject.SetActive(false);
                _backButton.gameObject.SetActive(true);

                _zoneNumView = _clanWarNameWaveView;
                // The wave counts passed here are the highest WaveNum among unit-bearing objects
                // on each side. Each side needs at least one such object, since Enumerable.Max
                // throws on an empty sequence.
                _clanWarNameWaveView.Init(initialState.GetFirstAttackerInfo(),
                    initialState.Defender,
                    initialState.ObjectsList.Where(o => o.HasUnit && o.Side == Side.SIDE_ATTACKER)
                        .Select(o => o.WaveNum).Max(),
                    initialState.ObjectsList.Where(o => o.HasUnit && o.Side == Side.SIDE_DEFENDER)
                        .Select(o => o.WaveNum).Max(),
                    initialState.ClanWarBattleSlots);
                _simpleNameWaveView.Hide();
            } else {
                _zoneNumView = _simpleNameWaveView;
                // The attacker entry is looked up by this client's Game.Id. An empty name falls
                // back to the "LID.DefaultContact.You" key, which is then passed through SilentGet
                // like the defender name.
                OpponentInfo attacker = initialState.GetAttackerInfoForId(Game.Id);
                string attackerName = string.IsNullOrEmpty(attacker.Name)
                    ? "LID.DefaultContact.You"
                    : attacker.Name;
                _simpleNameWaveView.Init(Localization.SilentGet(attackerName),
                    Localization.SilentGet(GetDefenderName(initialState)), lastWaveNum);
                _clanWarNameWaveView.Hide();
            }

            // Outside the main tutorial, the speed button is shown if premium info is shown or
            // acceleration is allowed. It can therefore be visible but desaturated, and pressing
            // it then only shows a tooltip (see SpeedScale).
            bool isSpeedUpEnabled = false;
            if (!Main.Instance.Session.Tutorial.IsUnderMainTutorial()) {
                isSpeedUpEnabled = DataHelper.PremiumAccountHelper.IsShowPremiumInfo()
                    || BattleCanBeAccelerated();
            }
            _speedButton.gameObject.SetActive(isSpeedUpEnabled);

            if (!BattleCanBeAccelerated()) {
                DesaturateSpeedButton();
            }

            // Visibility is only set here when the battle has no travel point id. Otherwise the
            // canvas alpha is left as it was.
            if (!battleData.InitialState.HasTravelPointId) {
                SetVisible(!Main.Instance.Session.Tutorial.IsUnderMainTutorial());
            }
            
            // Only modifiers that favour the defender turn on the buff view (see
            // InitModifierViews).
            InitModifierViews(BattleCalculator.ConvertModifiers(initialState.ModifiersList));
        }

        /// <summary>
        /// After the caption is set, any Localizator on the button is destroyed, so only the
        /// caption given here remains as its text source. Unity's Destroy takes effect at the end
        /// of the frame.
        /// </summary>
        public void SetCustomReturnHandler(Action callback, string caption) {
            _customReturnCallback = callback;
            _homeButton.GetComponentInChildren<Text>().text = caption;
            Localizator localizator = _homeButton.GetComponentInChildren<Localizator>();
            if (localizator != null) {
                Destroy(localizator);
            }
        }

        /// <summary>
        /// The buff view is shown if any modifier valid for the defender either shortens cooldowns
        /// (ABILITY_COOLDOWN_MULTIPLIER below 1) or boosts healing (HEAL_MULTIPLIER above 1). For
        /// example, a cooldown multiplier of 0.8 shows it, while a heal multiplier of 0.9 does not.
        /// The view is never hidden here.
        /// </summary>
        private void InitModifierViews(IList<IBattleModifier> modifiers) {
            if (modifiers.Any(m => {
                if (m.Type != BattleModifier.Types.BattleModifierType.ABILITY_COOLDOWN_MULTIPLIER
                    && m.Type != BattleModifier.Types.BattleModifierType.HEAL_MULTIPLIER) {
                    return false;
                }
                ValueMultiplierModifier multiplierModifier =
                    m.GetExtension<ValueMultiplierModifier>(ValueMultiplierModifier.Ext);
                return m.IsValidForConditions(Side.SIDE_DEFENDER, WeaponRole.UNKNOWN_ROLE)
                    && (multiplierModifier.Value < 1f
                            && m.Type == BattleModifier.Types.BattleModifierType.ABILITY_COOLDOWN_MULTIPLIER
                        || multiplierModifier.Value > 1f
                            && m.Type == BattleModifier.Types.BattleModifierType.HEAL_MULTIPLIER);
            })) {
                _defenderBuff.gameObject.SetActive(true);
                _defenderBuff.InitBuff(this);
            }
        }

        /// <summary>
        /// Portal battles show a level label built from the defender id, invasions show a fixed
        /// travel-point label, and every other type uses the defender's own name.
        /// </summary>
        private static string GetDefenderName(BattleInitialState initialState) {
            switch (initialState.BattleType) {
                case BattleType.PORTAL_BATTLE_TYPE:
                    return Localization.Get("LID.Portal.Slot.Level", 
                        initialState.Defender.Id);
                case BattleType.INVASION_BATTLE_TYPE:
                    return Localization.Get("LID.Invasion.TravelPoint");
                default:
                    return initialState.Defender.Name;
            }
        }

        /// <summary>
        /// Every Image under the speed button gets the desaturate material. Nothing in this class
        /// restores the original material.
        /// </summary>
        private void DesaturateSpeedButton() {
            foreach (Image image in _speedButton.GetComponentsInChildren<Image>()) {
                image.material = Main.Instance.MaterialsCollection.DesaturateMaterial;
            }
        }

        /// <summary>
        /// The three subscriptions made here are removed in OnDestroy. Ability buttons are built
        /// immediately, so the calculator must already list the player abilities.
        /// </summary>
        public void InitBattleData(BattleCalculator battleCalculator, bool sendCommandsToServer) {
            _sendCommandsToServer = sendCommandsToServer;
            _battleCalculator = battleCalculator;
            _battleCalculator.OnUseObjectAbility += OnUseObjectAbility;
            _battleCalculator.OnCantUseObjectAbility += OnCantUseObjectAbility;
            _battleCalculator.BattleTurns.OnTurnAdded += OnAddBattleTurn;
            InitAbilityButtons();
        }

        /// <summary>
        /// Spawns a copy of the drop prefab beside the prefab at the given position. If more than
        /// one player ability shares the id, SingleOrDefault throws; if none matches, the button is
        /// initialised with null.
        /// </summary>
        public void DropAbilityButton(int objectAbilityId, Vector3 pos, string iconId) {
            if (_battleCalculator == null) {
                return;
            }
            DropAbilityButton newAbilityButton =
                Instantiate(_dropAbilityButtonPrefab, 
                    _dropAbilityButtonPrefab.transform.parent, true);
            BattleAbilityData droppedAbilityData =
                _battleCalculator.GetPlayerAbilities().SingleOrDefault(
                    abilityData => abilityData.ObjectAbilityId == objectAbilityId);
            newAbilityButton.Init(droppedAbilityData, iconId, this);
            newAbilityButton.gameObject.SetActive(true);
            newAbilityButton.transform.position = pos;

            // A drop that arrives when the fight is not in progress is collected at once instead
            // of waiting.
            if (_battleCalculator.State != BattleCalculator.BattleState.Fight) {
                newAbilityButton.Collect();
            }

            _dropAbilityButtons.Add(newAbilityButton);
        }

        /// <summary>
        /// Returns Vector3.zero when no ability button has the given id.
        /// </summary>
        public Vector3 GetTargetAbilityPos(int objectAbilityId) {
            foreach (AbilityButton abilityButton in _abilityButtons) {
                if (abilityButton.Id == objectAbilityId) {
                    return abilityButton.transform.position;
                }
            }
            return Vector3.zero;
        }

        /// <summary>
        /// Reuses an existing button whose CheckAbilityData matches, so repeated calls for the same
        /// ability never create a duplicate. A new button looks up its icon in the spell table that
        /// matches the ability's source type.
        /// </summary>
        public void AddAbilityButton(BattleAbilityData abilityData, bool show, bool refreshLayout) {
            AbilityButton abilityBtn =
                _abilityButtons.SingleOrDefault(abilityButton =>
                    abilityButton.CheckAbilityData(abilityData));

            if (abilityBtn == null) {
                abilityBtn = Instantiate(_abilityButtonPrefab,
                    _abilityButtonPrefab.transform.parent, true);
                string iconId;
                switch (abilityData.SourceType) {
                    case BattleObject.Types.AbilitySourceType.PORTAL:
                        iconId = DataHelper.Spells.GetPortalSpellByAbilityId(
                            abilityData.Ability.Id).Icon;
                        break;
                    case BattleObject.Types.AbilitySourceType.CRUSADE_PURCHASED:
                        iconId = DataHelper.Spells.GetCrusadeSpellByAbilityId(
                            abilityData.Ability.Id).Icon;
                        break;
                    default:
                        iconId = DataHelper.Spells.GetSpellByAbilityId(
                            abilityData.Ability.Id).Icon;
                        break;
                }
                abilityBtn.Init(_battleCalculator, abilityData, iconId,
                    _battleCalculator.GetPlayerAbilityCooldown);
                abilityBtn.OnAbility += OnPlayerAbility;
                if (abilityData.SourceType == BattleObject.Types.AbilitySourceType.PORTAL) {
                    // Moving a portal spell to sibling index 0 puts it first in the button row.
                    abilityBtn.transform.SetSiblingIndex(0);
                }
                _abilityButtons.Add(abilityBtn);
            }

            if (show) {
                // The layout is rebuilt only when the caller asks for it and the button was not
                // already active, because only then does the visible row change.
                bool callRefresh = refreshLayout && !abilityBtn.gameObject.activeInHierarchy;
                abilityBtn.gameObject.SetActive(true);
                abilityBtn.Blink();

                if (callRefresh) {
                    RefreshButtonsLayout();
                }
            }
        }

        /// <summary>
        /// A null ability hides the hero button. Otherwise the button is placed near the hero's
        /// start position: the offset is turned up to π/9 (20°) toward forward with its length kept
        /// (maxMagnitudeDelta 0), added to the hero's world position, and projected to the screen
        /// with the main camera.
        /// </summary>
        private void InitHeroAbilityButton(BattleAbilityData abilityData) {
            if (abilityData == null) {
                _heroAbilityButton.gameObject.SetActive(false);
                return;
            }
            Vector3 heroScreenPosition = 
                CoordinatesConverter.LogicToPhysical(
                    BattleSettings.HeroStartPosition.x,
                    BattleSettings.HeroStartPosition.y);
            Vector3 btnPositionOffset = Vector3.RotateTowards(
                _heroAbilityButtonOffset, Vector3.forward, Mathf.PI / 9, 0);
            Vector3 btnWorldPosition = heroScreenPosition + btnPositionOffset;
            Vector3 btnScreenPosition = Camera.main.WorldToScreenPoint(btnWorldPosition);
            _heroAbilityButton.gameObject.transform.position =
                new Vector3(btnScreenPosition.x, btnScreenPosition.y);
            
            _heroAbilityButton.gameObject.SetActive(true);
            // With no constellation item, the icon stays null and the background stays white. With
            // an item but no constellation, the icon is set and the background stays white.
            string iconId = null;
            Color backgroundColor = Color.white;
            var constellationItem = DataHelper.Heroes.GetConstellationItemByAbilityId(
                abilityData.Ability.Id);
            if (constellationItem != null) {
                iconId = constellationItem.Icon;
                var constellation = 
                    DataHelper.Heroes.GetConstellationByItemId(constellationItem.Id);
                if (constellation != null) {
                    backgroundColor = constellation.BackgroundColor.ToUnityColor();
                }
            }
            _heroAbilityButton.Init(_battleCalculator, abilityData, iconId, backgroundColor);
            _heroAbilityButton.OnAbility += OnHeroAbility;
        }

        /// <summary>
        /// A dropped ability's button is registered hidden (show is false) with a layout refresh
        /// requested, so it exists for GetTargetAbilityPos. A zone change collects every spawned
        /// drop.
        /// </summary>
        private void OnAddBattleTurn(ObjectTurn turn) {
            if (turn.Action.Type == BaseAction.Types.Type.DROP_ABILITY) {
                DropAbilityAction dropAbilityEvent = 
                    turn.Action.GetExtension<DropAbilityAction>(DropAbilityAction.Ext);

                BattleAbilityData droppedAbilityData =
                    _battleCalculator.GetPlayerAbilities().SingleOrDefault(
                        abilityData => 
                            abilityData.ObjectAbilityId == dropAbilityEvent.ObjectAbilityId);
                AddAbilityButton(droppedAbilityData, false, true);
            } else if (turn.Action.Type == BaseAction.Types.Type.CHANGE_ZONE) {
                CollectAllAbilities();
            }
        }

        /// <summary>
        /// The debuff strength is the distance of the multiplier from 1. For example, 0.7 and 1.3
        /// both give 0.3. A multiplier within Mathf.Epsilon of 1 hides both views, and otherwise
        /// only the given side's view is active.
        /// </summary>
        public void SetGlobalDebuff(Side side, float multiplier) {
            var diff = Math.Abs(1f - multiplier);
            if (diff < Mathf.Epsilon) {
                _attackerDebuff.gameObject.SetActive(false);
                _defenderDebuff.gameObject.SetActive(false);
                return;
            }
            bool isAttacker = side == Side.SIDE_ATTACKER;
            _attackerDebuff.gameObject.SetActive(isAttacker);
            _defenderDebuff.gameObject.SetActive(!isAttacker);
            if (isAttacker) {
                _attackerDebuff.InitDebuff(this, diff);
            } else {
                _defenderDebuff.InitDebuff(this, diff);
            }
        }

        /// <summary>
        /// Abilities with no remaining uses and sub-abilities get no button. The others are shown
        /// without a per-button refresh, and the layout is refreshed once at the end.
        /// </summary>
        private void InitAbilityButtons() {
            IEnumerable<BattleAbilityData> playerAbilities = 
                _battleCalculator.GetPlayerAbilities();
            if (playerAbilities != null) {
                foreach (var abilityData in playerAbilities) {
                    if (abilityData.UseCount <= 0 || 
                            abilityData.Ability.ActivateType == ActivateType.SUB_ABILITY) {
                        continue;
                    }
                    AddAbilityButton(abilityData, true, false);
                }
            }
            InitHeroAbilityButton(_battleCalculator.GetHeroAbility());

            RefreshButtonsLayout();
        }

        /// <summary>
        /// Forces the row to rebuild first so the world corners are current. Then the children are
        /// scanned from the last one down to index 1 to find the last active button.
        /// GetWorldCorners gives bottom-left, top-left, top-right, bottom-right, so this compares
        /// the button's right edge plus 10 with the speed button's left edge.
        /// </summary>
        private void RefreshButtonsLayout() {
            LayoutRebuilder.ForceRebuildLayoutImmediate(
                _abilityButtonPrefab.transform.parent as RectTransform);
            Transform lastActiveButton = null;
            for (int i = _abilityButtonPrefab.transform.parent.childCount - 1; i > 0; i--) {
                var child = _abilityButtonPrefab.transform.parent.GetChild(i);
                if (child.gameObject.activeInHierarchy) {
                    lastActiveButton = child;
                    break;
                }
            }
            if (lastActiveButton != null) {
                Vector3[] corners = new Vector3[4];
                (lastActiveButton as RectTransform).GetWorldCorners(corners);
                Vector3[] speedButtonCorners = new Vector3[4];
                (_speedButton.transform as RectTransform).GetWorldCorners(speedButtonCorners);
                // For example, a right edge at x=500 and a speed-button left edge at x=505 gives
                // 510 >= 505, so the button moves to 318. At x=480 it stays at 117.
                var anchoredY = corners[3].x + 10 >= speedButtonCorners[0].x ? 318 : 117;
                _speedButton.anchoredPosition = new Vector2(
                    _speedButton.anchoredPosition.x, anchoredY);
            } else {
                _speedButton.anchoredPosition = new Vector2(
                    _speedButton.anchoredPosition.x, 117);
            }
        }

        /// <summary>
        /// The list is never cleared, so every drop spawned in this screen is collected again on
        /// each zone change.
        /// </summary>
        private void CollectAllAbilities() {
            foreach (DropAbilityButton dropAbilityButton in _dropAbilityButtons) {
                dropAbilityButton.Collect();
            }
        }

        /// <summary>
        /// Remaining time is rounded up, so 4.2 s displays as 5. The text is assigned only when the
        /// formatted string changes.
        /// </summary>
        private void Update() {
            if (_battleTimer == null) {
                return;   
            }
            string formatTimer = 
                DateUtils.FormatTimer(Mathf.CeilToInt(_battleTimer.GetLeftTime()));
            if (!formatTimer.Equals(_timerText.text)) {
                _timerText.text = formatTimer;
            }
        }

        /// <summary>
        /// Summoned units are left out of the health totals entirely.
        /// </summary>
        public void AddUnit(BattleUnit unit) {
            if (unit.IsSummon) {
                return;
            }
            _units.Add(unit);
            unit.HealthChanged += OnUnitHealthChanged;
            Refresh();
        }

        /// <summary>
        /// Iterates over a copy so units can be removed from _units during the loop. Dead units
        /// that are still moving or teleporting stay listed until a later call.
        /// </summary>
        public void ClearDeadUnits() {
            var tempList = new List<BattleUnit>(_units);
            foreach (var unit in tempList) {
                if (unit.IsDead && !unit.IsMoving && !unit.IsTeleport) {
                    unit.HealthChanged -= OnUnitHealthChanged;
                    _units.Remove(unit);
                }
            }
            Refresh();
        }

        /// <summary>
        /// While any ability usage is pending in the calculator, presses are dropped rather than
        /// queued. A null ability is ignored.
        /// </summary>
        private void OnPlayerAbility(BattleAbilityData abilityData) {
            if (_battleCalculator.AbilityUsages.Count > 0) {
                // Ignore buttons presses before server response.
                return;
            }
            if (abilityData != null) {
                _battleCalculator.UsePlayerAbility(abilityData.ObjectAbilityId);
            }
        }

        private void OnHeroAbility(BattleAbilityData abilityData) {
            if (_battleCalculator.AbilityUsages.Count > 0) {
                // Ignore buttons presses before server response.
                return;
            }
            if (abilityData != null) {
                _battleCalculator.UseHeroAbility(abilityData.ObjectAbilityId);
            }
        }

        /// <summary>
        /// Vibrates for every reported use, including replays. The server request is sent only when
        /// _sendCommandsToServer is set.
        /// </summary>
        private void OnUseObjectAbility(int objectId, int objectAbilityId, double time) {
            VibroHelper.Vibrate(VibroPattern.LIGHT_SHORT);
            if (_sendCommandsToServer) {
                BattleCommands.SendUsePlayerAbilityRequest(objectAbilityId, objectId, time);
            }
        }

        private void OnCantUseObjectAbility(int objectId, int objectAbilityId) {
            Main.Instance.GuiManager.ShowMessage(
                Localization.Get("LID.ActiveAbility.CannotUse"));
        }

        /// <summary>
        /// Reset to zero first, because the unit list can shrink between calls.
        /// </summary>
        private void RefreshMaxHealth() {
            _defenderMaxHealth = 0;
            _attackerMaxHealth = 0;

            foreach (BattleUnit unit in _units) {
                if (unit.Side == Side.SIDE_DEFENDER) {
                    _defenderMaxHealth += unit.MaxHealth;
                } else if (unit.Side == Side.SIDE_ATTACKER) {
                    _attackerMaxHealth += unit.MaxHealth;
                }
            }
        }

        /// <summary>
        /// Current health is summed per side and clamped at zero. For example, unit values of 30
        /// and -40 give 0 rather than -10. Units on neither side are ignored.
        /// </summary>
        private void Refresh() {
            RefreshMaxHealth();

            int attackerHealth = 0;
            int defenderHealth = 0;
            foreach (BattleUnit unit in _units) {
                int unitHealth = unit.Health;
                if (unit.Side == Side.SIDE_DEFENDER) {
                    defenderHealth += unitHealth;
                } else if (unit.Side == Side.SIDE_ATTACKER) {
                    attackerHealth += unitHealth;
                }
            }
            defenderHealth = Math.Max(defenderHealth, 0);
            attackerHealth = Math.Max(attackerHealth, 0);

            _attackerHealthBar.SetProgress(_attackerMaxHealth, attackerHealth);
            _defenderHealthBar.SetProgress(_defenderMaxHealth, defenderHealth);

            _attackerHealthText.text = string.Format("{0}/{1}",
                attackerHealth, _attackerMaxHealth);
            _defenderHealthText.text = string.Format("{0}/{1}",
                defenderHealth, _defenderMaxHealth);
        }

        /// <summary>
        /// The null check uses Unity's overloaded null, so units already destroyed are skipped
        /// rather than unsubscribed.
        /// </summary>
        private void OnDestroy() {
            foreach (BattleUnit unit in _units) {
                if (unit != null) {
                    unit.GetComponent<BattleUnit>().HealthChanged -= OnUnitHealthChanged;
                }
            }
            if (_battleCalculator != null) {
                _battleCalculator.OnUseObjectAbility -= OnUseObjectAbility;
                _battleCalculator.OnCantUseObjectAbility -= OnCantUseObjectAbility;
                _battleCalculator.BattleTurns.OnTurnAdded -= OnAddBattleTurn;
            }
        }

        private void OnUnitHealthChanged() {
            Refresh();
        }

        /// <summary>
        /// Reached from the home button and from a confirmed exit dialog.
        /// </summary>
        public void GoToHome() {
            if (_customReturnCallback != null) {
                _customReturnCallback();
                return;
            }
            Main.Instance.SceneController.Reload(ReloadReason.ReturnFromBattle);
        }

        /// <summary>
        /// When acceleration is not allowed, this only shows the tooltip at the button. Otherwise
        /// the index advances and wraps: from 2 it becomes 3, which is not below Length 3, so it
        /// resets to 0. The choice is saved per account under "timeScaleIndex", and only when it
        /// differs from the stored value.
        /// </summary>
        public void SpeedScale()  {
            if (!BattleCanBeAccelerated()) {
                Main.Instance.GuiManager.ShowTooltip<SpeedUpButtonTooltip>(
                    gameObject.GetComponentInParent<GuiBase>(), _speedButton.position);
                return;
            }

            _timeScaleIndex++;
            if (_timeScaleIndex >= TimeScales.Length) {
                _timeScaleIndex = 0;
            }
            Time.timeScale = TimeScales[_timeScaleIndex];
            SetTimeScaleText();
            
            var prevIndex = SharedData.AccountDependent.LoadInt("timeScaleIndex", 0);
            if (prevIndex != _timeScaleIndex) {
                SharedData.AccountDependent.SaveInt("timeScaleIndex", _timeScaleIndex);
            }
        }

        /// <summary>
        /// Clamps the stored index into range. For example, -1 gives 0 and 5 gives 2. Without
        /// acceleration, this always returns 0.
        /// </summary>
        public int LoadCorrectTimeScaleIndex() {
            if (!BattleCanBeAccelerated()) {
                return 0;
            }

            var loadedValue = SharedData.AccountDependent.LoadInt("timeScaleIndex", 0);
            if (loadedValue < 0) {
                return 0;
            }
            if (loadedValue >= TimeScales.Length) {
                return TimeScales.Length - 1;
            }
            return loadedValue;
        }

        /// <summary>
        /// Reads _isReplay, so calls made before Init sets it only see the location feature.
        /// </summary>
        private bool BattleCanBeAccelerated() {
            return _isReplay || Main.Instance.Session.Features.HasFeature(
                LocationFeature.Types.FeatureType.SPEED_UP_BATTLE);
        }

        /// <summary>
        /// The back action does nothing unless the calculator exists and its battle type allows
        /// exiting. Otherwise it opens a yes/no confirmation.
        /// </summary>
        public override void HandleBack() {
            if (_battleCalculator != null && _battleCalculator.BattleType.CanExitFromBattle()) {
                var dialog = Main.Instance.GuiManager.ShowDialog<SimpleDialog>();
                dialog.OnYesNo = ExitFromPortalBattle;
                dialog.InitYesNoDialog(
                    Localization.Get("LID.PortalBattle.ExitDialogTitle"),
                    Localization.Get("LID.PortalBattle.ExitDialogDescription"),
                    Localization.Get("LID.Yes"), Localization.Get("LID.No"));
            }
        }

        /// <summary>
        /// The screen is never cached, so each battle gets a fresh instance and runs its own Init.
        /// </summary>
        public override bool ShouldBeCached() {
            return false;
        }

        /// <summary>
        /// Only a "yes" answer leaves the battle, using the same path as the home button.
        /// </summary>
        private void ExitFromPortalBattle(bool isExit) {
            if (isExit) {
                GoToHome();
            }
        }

        /// <summary>
        /// Formats the current scale with an "x" suffix, for example "1.5x".
        /// </summary>
        private void SetTimeScaleText() {
            _timeScaleText.text = string.Format("{0}x", TimeScales[_timeScaleIndex]);
        }

        /// <summary>
        /// Only the simple view takes wave counts. When the clan-war view is active, this call does
        /// nothing.
        /// </summary>
        public void InitWaves(int attackerWaveCount, int defenderWaveCount, int attackerWaveNum, 
                int defenderWaveNum) {
            var simpleZoneNumView = _zoneNumView as SimpleNameWaveView;
            if (simpleZoneNumView != null) {
                simpleZoneNumView.InitWaves(attackerWaveCount, defenderWaveCount, 
                    attackerWaveNum, defenderWaveNum);
            }
        }

        /// <summary>
        /// Depends on Init having chosen _zoneNumView.
        /// </summary>
        public void IncreaseWave(Side side) {
            _zoneNumView.IncreaseWave(side);
        }
    }
}
