/*
 * Builds the end-of-battle screen from a server battle result and the final battle units. Init is
 * the single entry point: it stores the raw result, derives a corrected copy seen from the
 * friendly side, and then runs the Generate/Show steps in a fixed order. Later steps may hide or
 * override what earlier ones set up. Clan-war results are read from the raw result, while rewards,
 * rating and casualties are read from the corrected one. The buttons container appears after a
 * one-second delay, or after the boss chest dialog opens when there are boss rewards. Button
 * handlers at the end route back home, to the statistics dialog or to a single replay.
 */
using System;
using System.Collections;
using System.Linq;
using Sh.Audio;
using Sh.Battle;
using Sh.ClientCore.Scripts.UnityUI.Screens;
using Sh.ClientCore.Scripts.UnityUI.Screens.Components;
using Sh.Heroes;
using Sh.Rewards;
using Sh.ServerInteraction;
using Sh.Settings;
using Resources = Sh.Settings.Resources;
using ResourceValue = Sh.Settings.Resources.Types.ResourceValue;
using Sh.UnityUI.BattleStatistic;
using Sh.UnityUI.GuiSystem;
using Logger = Sh.Utils.Log.Logger;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using BattleUnit = Sh.Battle.BattleUnit;

namespace Sh.UnityUI.Screens
{
    public class BattleEndScreen : BaseScreen
    {
        /// <summary>
        /// Serialized scene references grouped by feature; each Generate/Show step below only
        /// toggles or fills the group that belongs to its battle type.
        /// </summary>
        [SerializeField] private Image _background;
        [SerializeField] private Text _resultLabel;
        [SerializeField] private CasualtiesPanel _attackerCasualties;
        [SerializeField] private CasualtiesPanel _defenderCasualties;
        [SerializeField] private AnimatorWrapper _winAnimation;
        [SerializeField] private RectTransform _ratingContainer;
        [SerializeField] private Text _ratingText;
        [SerializeField] private RectTransform _clanResourceContainer;
        [SerializeField] private Text _clanResourceText;
        [SerializeField] private PriceView _tourneyRewardsView;
        [SerializeField] private GridLayoutGroup _rewardLayout;
        [SerializeField] private Button _homeButton;
        [SerializeField] private RectTransform _buttonsContainer;
        [SerializeField] private Text _rewardsLabel;
        [SerializeField] private Animator _animator;
        [SerializeField] private AnimatorWrapper _defeatAnimation;
        [SerializeField] private SimpleWavePoint _wavePointPrefab;
        [SerializeField] private Text _wavesFailedLabel;
        [SerializeField] private Button _battleStatisticsButton;
        [Header("Premium")]
        [SerializeField] private GameObject _premiumInactiveLabel;
        [SerializeField] private GameObject _premiumActiveLabel;
        [SerializeField] private GridLayoutGroup _premiumRewardsLayout;
        [Header("Duel")]
        [SerializeField] private GameObject _duelContent;
        [SerializeField] private Text _duelAttackerNameLabel;
        [SerializeField] private Text _duelAttackerWinLabel;
        [SerializeField] private Text _duelDefenderNameLabel;
        [SerializeField] private Text _duelDefenderWinLabel;
        [SerializeField] private Scripts.UnityUI.Dialogs.Clans.ClanEmblemView _decorator;
        [Header("Tourney")]
        [SerializeField] private RectTransform _tourneyContent;
        [SerializeField] private Text _timeValue;
        [SerializeField] private Text _scoresValue;
        [Header("ClanWars")]
        [SerializeField] private Button _backButton;
        [SerializeField] private ClanNameWithEmblem _clanWinner;
        [Header("Loss Recovery")]
        [SerializeField] private BattleEndLossRecoveryContent _battleEndLossRecoveryContentPrefab;
        [SerializeField] private RectTransform _battleEndLossRecoveryContentHolder;
        /// <summary>
        /// State name played on _animator for every battle type except duels.
        /// </summary>
        private const string AnimationName = "BattleResult";

        /// <summary>
        /// Result exactly as received from the server; clan-war labels and battle-type checks read
        /// this one.
        /// </summary>
        private BattleResult _result;
        /// <summary>
        /// Same result, but with sides and outcome flipped when the local player defended, so
        /// "attacker" and WIN always mean the friendly side here.
        /// </summary>
        private BattleResult _correctedResult;
        /// <summary>
        /// Final battle units, matched by Id against the initial objects to fill the casualty
        /// panels.
        /// </summary>
        private System.Collections.Generic.IEnumerable<BattleUnit> _units;
        private bool _isDefenderReplay;

        /// <summary>
        /// Picks the win or the defeat animator from IsWin, so it needs _result and
        /// _correctedResult to be set by Init first.
        /// </summary>
        private AnimatorWrapper ResultAnimation
        {
            get { return IsWin() ? _winAnimation : _defeatAnimation; }
        }

        private Action _replayCallback;
        private Action _customReturnCallback;
        private bool _isReplay;

        /// <summary>
        /// Buttons stay hidden until ShowButtonsContainer or ShowBossAnimation turns them on.
        /// </summary>
        protected void Awake()
        {
            _buttonsContainer.gameObject.SetActive(false);
        }

        public override void HandleBack()
        {
            GoToHome();
        }

        /// <summary>
        /// A custom return callback, set through SetCustomReturnHandler, takes priority over the
        /// default scene reload.
        /// </summary>
        public void GoToHome()
        {
            if (_customReturnCallback != null)
            {
               _customReturnCallback();
               return;
            }
            
            Main.Instance.SceneController.Reload(ReloadReason.ReturnFromBattle);
        }

        public override bool ShouldBeCached()
        {
            return false;
        }

        /// <summary>
        /// Runs each time the screen is enabled, and each run adds another BlurredBackground
        /// component.
        /// </summary>
        protected void OnEnable()
        {
            ShowBlurredBackground();
        }

        /// <summary>
        /// The order of the steps matters: GenerateResult turns ResultAnimation back on after
        /// ShowAnimation, ShowTourneyContent hides the reward and premium widgets that
        /// GenerateResult filled, and ShowClanWarContent hides the casualty panels that
        /// GenerateUnits filled.
        /// </summary>
        internal void Init(BattleResult result, System.Collections.Generic.IEnumerable<BattleUnit> units, Side friendlyBattleSide, Action replayCallback, bool isReplay)
        {
            _replayCallback = replayCallback;
            _result = result;
            _isReplay = isReplay;
            // A defender-side replay is shown from the defender's view, so its result is mirrored
            // before any label is computed.
            _isDefenderReplay = friendlyBattleSide == Side.SIDE_DEFENDER;
            _correctedResult = _isDefenderReplay ? SwitchSides(result) : result;
            _units = units;
            Main.Instance.Audio.SwitchOffMusic();
            Main.Instance.Audio.PlaySound(IsWin() ? SoundIds.UI_Battle_Win : SoundIds.UI_Battle_Lose, 1f);
         
            GenerateDuel();
            ShowAnimation();
            GenerateResult();
            GenerateUnits();
            GenerateFailedWaves();
            ShowTourneyContent();
            ShowClanWarContent();

            // With boss rewards outside a replay, the buttons wait for the win animation to end
            // and the boss chest to open (see AddWinAnimationEvent) instead of the fixed delay.
            if (!HasBossRewards() || _isReplay)
            {
                StartCoroutine(ShowButtonsContainer());
            }
        }

        /// <summary>
        /// Rebuilds the result with every object's side swapped, keeping all other initial-state
        /// data as is, so that the friendly side reads as attacker.
        /// </summary>
        private BattleResult SwitchSides(BattleResult battleResult)
        {
            var objects = new System.Collections.Generic.List<BattleObject>();
            foreach (var initialObject in battleResult.InitialState.ObjectsList)
            {
                // Objects on a side other than ATTACKER become ATTACKER; optional protobuf fields
                // are passed as null when absent so the rebuilt object keeps the same Has* flags.
                var newObject = new BattleObject(initialObject.Id, 
                    initialObject.Side == Side.SIDE_ATTACKER ? Side.SIDE_DEFENDER : Side.SIDE_ATTACKER, 
                    initialObject.AbilitiesList, 
                    initialObject.HasWaveNum ? initialObject.WaveNum : (int?) null, 
                    initialObject.AbilitiesDropSettingsList,
                    initialObject.HasSummonerId ? (int?) initialObject.SummonerId : null,
                    initialObject.HasOwnerId ? (int?) initialObject.OwnerId : null,
                    initialObject.Unit,
                    initialObject.Defence,
                    initialObject.Hero
                );
                objects.Add(newObject);
            }

            var initialState = new BattleInitialState(battleResult.InitialState.BattleType,
                battleResult.InitialState.Defender,
                battleResult.InitialState.AttackerDEPRECATED,
                battleResult.InitialState.HasTravelPointId ? battleResult.InitialState.TravelPointId : (int?) null,
                objects,
                battleResult.InitialState.SummonsList,
                battleResult.InitialState.HasRandomSeed ? battleResult.InitialState.RandomSeed : (int?) null,
                battleResult.InitialState.HasSyncRequired ? battleResult.InitialState.SyncRequired : (bool?) null,
                battleResult.InitialState.BackgroundId,
                battleResult.InitialState.TourneySettings,
                battleResult.InitialState.ModifiersList,
                battleResult.InitialState.HasClanWarBattleSlots ? battleResult.InitialState.ClanWarBattleSlots : (int?) null,
                battleResult.InitialState.CustomizeItems,
                battleResult.InitialState.BossBattle,
                battleResult.InitialState.HasUseNewChangeWaveVisualizer ? battleResult.InitialState.UseNewChangeWaveVisualizer : (bool?) null,
                battleResult.InitialState.AttackersList
            );

            // The original defender changes go into the attacker-changes list, so lookups for the
            // local player in the corrected result find the changes of the side that defended; the
            // list stays empty when the defender had no changes.
            var attackersChanges = new System.Collections.Generic.List<OpponentChanges>();
            if (battleResult.DefenderChanges != null)
            {
                attackersChanges.Add(battleResult.DefenderChanges);
            }

            var result = new BattleResult(initialState,
                FlipBattleResult(battleResult.Result),
                battleResult.TurnsList,
                battleResult.DefenderChanges,
                BattleResultExtensions.GetAttackerChangesForId(battleResult, Game.Id),
                battleResult.Stats,
                battleResult.UnitsHealthList,
                attackersChanges
            );

            return result;
        }

        /// <summary>
        /// WIN and ALL_DEFEAT both become DEFEAT, DEFEAT becomes WIN; any other value is logged and
        /// treated as DEFEAT.
        /// </summary>
        private static BattleResultType FlipBattleResult(BattleResultType result)
        {
            switch (result)
            {
                case BattleResultType.WIN:
                case BattleResultType.ALL_DEFEAT:
                    return BattleResultType.DEFEAT;
                case BattleResultType.DEFEAT:
                    return BattleResultType.WIN;
            }
            BattleEmulation.PortableLog.Error("Unhandled battleResultType: " + result);
            return BattleResultType.DEFEAT;
        }

        /// <summary>
        /// Replaces the home button's caption and sends HandleBack, BackClicked and GoToHome to the
        /// given callback.
        /// </summary>
        public void SetCustomReturnHandler(Action returnCallback, string returnButtonText)
        {
            _customReturnCallback = returnCallback;
            
            _homeButton.GetComponentInChildren<Text>().text = returnButtonText;
            // The Localizator found under the home button is destroyed, leaving only the caption
            // supplied here on the button.
            var localizator = _homeButton.GetComponentInChildren<Localizator>();

            if (localizator != null)
            {
                Destroy(localizator);
            }
        }

        /// <summary>
        /// Spawns a fresh content instance under the holder on every call and hands it to the
        /// presenter to fill.
        /// </summary>
        public void ShowLossRecoveryContent(BattleEndLossRecoveryPresenter presenter)
        {
            BattleEndLossRecoveryContent battleEndLossRecoveryContent = Instantiate(_battleEndLossRecoveryContentPrefab,
                _battleEndLossRecoveryContentHolder, false);
            presenter.Show(battleEndLossRecoveryContent);
        }
        
        /// <summary>
        /// Clan battles show only which clan won: casualty panels and the back button are hidden.
        /// </summary>
        private void ShowClanWarContent()
        {
            if (_result.InitialState.BattleType != BattleType.CLAN_BATTLE_TYPE)
            {
                return;
            }

            _attackerCasualties.gameObject.SetActive(false);
            _defenderCasualties.gameObject.SetActive(false);
            _backButton.gameObject.SetActive(false);

            if (_result.Result == BattleResultType.ALL_DEFEAT)
            {
                _clanWinner.gameObject.SetActive(false);
            }
            else
            {
                _clanWinner.gameObject.SetActive(true);
                // WIN names the first attacker's clan, DEFEAT the defender's; without a clan the
                // winner widget is hidden again.
                var clan = _result.Result == BattleResultType.WIN ? _result.InitialState.GetFirstAttackerInfo().Clan : _result.InitialState.Defender.Clan;
                if (clan == null)
                {
                    _clanWinner.gameObject.SetActive(false);
                    return;
                }
                _clanWinner.Init(clan.Name, clan.Standard);
            }
        }

        /// <summary>
        /// Tourney battles swap the reward and premium widgets for the remaining time and the score
        /// earned.
        /// </summary>
        private void ShowTourneyContent()
        {
            if (_result.InitialState.BattleType != BattleType.TOURNEY_BATTLE_TYPE)
            {
                return;
            }
            _rewardLayout.gameObject.SetActive(false);
            _rewardsLabel.gameObject.SetActive(false);
            _premiumActiveLabel.gameObject.SetActive(false);
            _premiumInactiveLabel.gameObject.SetActive(false);
            _premiumRewardsLayout.gameObject.SetActive(false);
            _tourneyContent.gameObject.SetActive(true);
            _timeValue.text = DateUtils.FormatSeconds(GetBattleLeftTime(), 2);
            var attackerChanges = _result.GetAttackerChangesForId(Game.Id);
            // A missing attacker-changes entry shows a score of 0.
            _scoresValue.text = StringUtils.FormatInt(attackerChanges != null ? attackerChanges.TourneyScore : 0);
        }

        /// <summary>
        /// Rounds the Time of the last turn, e.g. 83.6 gives 84; TurnsList must not be empty, or
        /// the index is out of range.
        /// </summary>
        private int GetBattleLeftTime()
        {
            return Mathf.RoundToInt(_result.TurnsList[_result.TurnsList.Count - 1].Time);
        }

        private void ShowBlurredBackground()
        {
            _background.color = DialogBackgroundType.Default.GetColor();
            _background.enabled = true;
            var blur = gameObject.AddComponent<BlurredBackground>();
            blur.SetAsFirstSibling();
        }

        /// <summary>
        /// Duels have their own content from GenerateDuel, so the result animator state is not
        /// played for them.
        /// </summary>
        private void ShowAnimation()
        {
            var hasAnimation = _result.InitialState.BattleType != BattleType.DUEL_BATTLE_TYPE;

            if (hasAnimation)
            {
                _animator.Play(AnimationName);
            }
            else
            {
                ResultAnimation.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Duel results come from the raw result: WIN marks the attacker's name as winner, and any
        /// other result marks the defender's.
        /// </summary>
        private void GenerateDuel()
        {
            var isDuelBattle = _result.InitialState.BattleType == BattleType.DUEL_BATTLE_TYPE;

            if (!isDuelBattle)
            {
                return;
            }
            
            _duelContent.SetActive(true);
            
            var isWinner = _result.Result == BattleResultType.WIN;
            
            _duelAttackerNameLabel.text = _result.InitialState.GetFirstAttackerInfo().Name;
            _duelAttackerWinLabel.gameObject.SetActive(isWinner);
            _duelDefenderNameLabel.text = _result.InitialState.Defender.Name;
            _duelDefenderWinLabel.gameObject.SetActive(!isWinner);
            
            _decorator.InitForDuel();
        }

        /// <summary>
        /// The win branch reads rewards for the friendly side; a lost defender replay shows the
        /// resources that were lost instead, with the label retitled; any other loss hides rewards
        /// and premium labels.
        /// </summary>
        private void GenerateResult()
        {
            ResultAnimation.gameObject.SetActive(true);
            _tourneyRewardsView.gameObject.SetActive(false);
            SetResultLabel();
            SetRatingLabel();
            SetClanResourceLabel();
            var isWin = IsWin();
            
            if (isWin)
            {
                var attackerChanges = _correctedResult.GetAttackerChangesForId(Game.Id);
                // Set here from the raw reward list, then set again by CreateRewards from the
                // slots it actually built.
                _rewardsLabel.gameObject.SetActive(attackerChanges != null && !attackerChanges.RewardsNullOrEmpty);
                            
                CreateRewards();
                CreatePremiumRewards();

                AddWinAnimationEvent();
            }
            else
            {
                if (_isDefenderReplay)
                {
                    _rewardsLabel.text = Localization.Get("LID.AttackLog.Resources.Lost");
                    CreateRewards();
                    _premiumActiveLabel.gameObject.SetActive(false);
                    _premiumInactiveLabel.gameObject.SetActive(false);
                }
                else
                {
                    _rewardsLabel.gameObject.SetActive(false);
                    _premiumActiveLabel.gameObject.SetActive(false);
                    _premiumInactiveLabel.gameObject.SetActive(false);
                }
            }

            if (_correctedResult.InitialState.BattleType == BattleType.COOP_BATTLE_TYPE)
            {
                _battleStatisticsButton.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Replays never chain into the boss chest; otherwise the chest opens when the result
        /// animation finishes.
        /// </summary>
        private void AddWinAnimationEvent()
        {
            if (_isReplay)
            {
                return;
            }

            if (HasBossRewards())
            {
                ResultAnimation.SetEndCallback(ShowBossAnimation);
            }
        }

        /// <summary>
        /// For a lost defender replay the rewards label is tinted with a fixed color once the
        /// animation has ended.
        /// </summary>
        public void OnAnimationEnded()
        {
            if (_isDefenderReplay && !IsWin())
            {
                var color = new Color32(241, 97, 71, 255);
                _rewardsLabel.color = color;
            }
        }

        /// <summary>
        /// WaitForSecondsRealtime counts real time, so the one-second delay still passes if the
        /// time scale is 0.
        /// </summary>
        private IEnumerator ShowButtonsContainer()
        {
            yield return new WaitForSecondsRealtime(1);
            _buttonsContainer.gameObject.SetActive(true);
        }

        /// <summary>
        /// Clears the end callback first so it runs once; the chest dialog and the buttons appear
        /// only when the first PVE_BOSS bonus entry has rewards.
        /// </summary>
        private void ShowBossAnimation()
        {
            if (HasBossRewards())
            {
                ResultAnimation.SetEndCallback(null);
                var attackerChanges = _correctedResult.GetAttackerChangesForId(Game.Id);
                BonusBattleRewards bonusRewards = attackerChanges.BonusRewardsList.FirstOrDefault(item => item.Type == BattleBonusType.PVE_BOSS);
                if (bonusRewards != null && !bonusRewards.RewardsNullOrEmpty)
                {
                    var rewards = bonusRewards.RewardsList;
                    var chestDialog =
                        Main.Instance.GuiManager.ShowDialog<OpenChestDialog>();
                    chestDialog.InitAsBossRewards(rewards);
                    _buttonsContainer.gameObject.SetActive(true);
                }
            }
        }

        /// <summary>
        /// Multiplier slots are built only for a modifier above 1, e.g. 1.5 gathers every bonus
        /// entry of that type; 1 or less returns the cached empty read-only collection.
        /// </summary>
        private static System.Collections.Generic.IList<BaseRewardSlot> CreateMultipliers(OpponentChanges changes, BattleBonusType multiplierType, float multiplierVaule)
        {
            if (multiplierVaule > 1f)
            {
                System.Collections.Generic.List<BonusBattleRewards> bonusRewardses = changes.BonusRewardsList
                    .Where(re => re.Type == multiplierType)
                    .ToList();
                return GetMultiplierRewardSlots(bonusRewardses, multiplierVaule);
            }
            return Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<BaseRewardSlot>();
        }

        /// <summary>
        /// Builds the main reward grid: tourney rewards take a separate single-value path, coop
        /// rewards are reordered, and soul, ether and hero bonus slots are appended after the base
        /// slots.
        /// </summary>
        private void CreateRewards()
        {
            var attackerChanges = _correctedResult.GetAttackerChangesForId(Game.Id);

            if (attackerChanges == null || attackerChanges.RewardsNullOrEmpty)
            {
                return;
            }

            var rewardsFromServer = attackerChanges.RewardsList;

            if (_result.InitialState.BattleType == BattleType.TOURNEY_BATTLE_TYPE)
            {
                ShowTourneyRewards(rewardsFromServer);
                return;
            }

            if (_result.InitialState.BattleType == BattleType.COOP_BATTLE_TYPE)
            {
                // The server list is read-only, so it is copied before sorting and wrapped
                // read-only again.
                var sortedRewards = new System.Collections.Generic.List<Reward>(rewardsFromServer);
                sortedRewards.Sort(SortRewardsForCoop);
                rewardsFromServer = sortedRewards.AsReadOnly();
            }

            var rewards = RewardSlotGenerator.CreateRewards(rewardsFromServer, true);

            rewards.AddRange(CreateMultipliers(attackerChanges, BattleBonusType.SOUL, attackerChanges.SoulModifier));
            rewards.AddRange(CreateMultipliers(attackerChanges, BattleBonusType.ETHER,
                attackerChanges.EtherModifier));
            
            var heroBonusResoutces = attackerChanges.BonusRewardsList.FirstOrDefault(re => re.Type == BattleBonusType.HERO);
            if (heroBonusResoutces != null)
            {
                foreach (var reward in heroBonusResoutces.RewardsList)
                {
                    // Only the first resource value of each hero bonus reward becomes a slot;
                    // ValuesList must not be empty.
                    var resources = reward.GetExtension<ResourcesReward>(ResourcesReward.Ext);
                    ResourceValue resource = resources.Resources.ValuesList[0];
                    RewardSlotGenerator.AddHeroBattleBonusSlot(rewards, resource.Type, resource.Value, false, Localization.Get("LID.BattleEnd.HeroBonus.PortalReceived"));
                }
            }

            _rewardsLabel.gameObject.SetActive(rewards.Any());
            ShowRewards(rewards, _rewardLayout);
        }

        /// <summary>
        /// Ascending by finish-battle sort order, e.g. orders 3 and 1 give 2, so y comes first.
        /// </summary>
        private static int SortRewardsForCoop(Reward x, Reward y)
        {
            return RewardsHelper.GetFinishBattleSortOrder(x) - RewardsHelper.GetFinishBattleSortOrder(y);
        }

        /// <summary>
        /// A tourney reward is expected to be one resources reward holding one resource value; no
        /// rewards show nothing, extra rewards are logged but the first resources reward is still
        /// used, and a wrong value count shows nothing.
        /// </summary>
        private void ShowTourneyRewards(System.Collections.ObjectModel.ReadOnlyCollection<Reward> rewardsFromServer)
        {
            _rewardsLabel.gameObject.SetActive(false);
            _tourneyRewardsView.gameObject.SetActive(false);
            if (rewardsFromServer.Count == 0)
            {
                return;
            }

            if (rewardsFromServer.Count != 1)
            {
                Logger.Error("BattleEndScreen.ShowTourneyRewards wrong rewards count");
            }

            var reward = rewardsFromServer.FirstOrDefault(r => r.Type == Reward.Types.Type.RESOURCES_REWARD);
            if (reward == null)
            {
                Logger.Error("BattleEndScreen.ShowTourneyRewards no resources reward");
                return;
            }

            var resourceReward = reward.GetExtension<ResourcesReward>(ResourcesReward.Ext);

            if (resourceReward.Resources.ValuesList.Count != 1)
            {
                Logger.Error("BattleEndScreen.ShowTourneyRewards wrong resources count");
                return;
            }

            var resource = resourceReward.Resources.ValuesList[0];
            // Shown as "+" followed by the formatted amount.
            _tourneyRewardsView.InitWithString(resource.Type, "+" + StringUtils.FormatInt(resource.Value));
            _tourneyRewardsView.gameObject.SetActive(true);
        }

        /// <summary>
        /// Shows either the premium bonus actually received or, for a player without the feature,
        /// what the premium would have added, labelled with the matching active or inactive label.
        /// </summary>
        private void CreatePremiumRewards()
        {
            _premiumActiveLabel.gameObject.SetActive(false);
            _premiumInactiveLabel.gameObject.SetActive(false);
            _premiumRewardsLayout.gameObject.SetActive(false);
            
            var battleType = _result.InitialState.BattleType;

            // No battle type and portal battles never show premium rewards; PVP uses the PVP
            // feature and every other type uses the PVE one.
            if (battleType == BattleType.NO_BATTLE_TYPE ||
                battleType == BattleType.PORTAL_BATTLE_TYPE)
            {
                return;
            }

            var feature = battleType == BattleType.PVP_BATTLE_TYPE 
                            ? LocationFeature.Types.FeatureType.ADDITIONAL_RESOURCES_FROM_PVP 
                            : LocationFeature.Types.FeatureType.ADDITIONAL_RESOURCES_FROM_PVE;
            var isActive = Main.Instance.Session.Features.HasFeature(feature);
            
            // Without the feature, the preview needs premium info enabled and the premium helper
            // initialized, since the coefficients come from that helper.
            if (!isActive && !DataHelper.PremiumAccountHelper.IsShowPremiumInfo())
            {
                return;
            }
            
            if (!isActive && !DataHelper.PremiumAccountHelper.IsInitialized())
            {
                return;
            }

            var bonusResources = isActive ? Main.Instance.Session.Features.GetFeature<BonusResourcesCoefficients>(feature): DataHelper.PremiumAccountHelper.GetFeature<BonusResourcesCoefficients>(feature);
            var attackerChanges = _correctedResult.GetAttackerChangesForId(Game.Id);

            if (attackerChanges == null)
            {
                return;
            }

            System.Collections.Generic.List<Reward> premiumRewards;
            
            // An active feature uses the server's PREMIUM bonus entries, keeping only their
            // resources rewards; otherwise the bonus is estimated from the base resources rewards.
            if (isActive)
            {
                premiumRewards = new System.Collections.Generic.List<Reward>();
                var premiumRewardsList = attackerChanges.BonusRewardsList.Where(r => r.Type == BattleBonusType.PREMIUM);

                foreach (var premiumBonus in premiumRewardsList)
                {
                    premiumRewards.AddRange(premiumBonus.RewardsList.Where(r => r.Type == Reward.Types.Type.RESOURCES_REWARD));
                }
            }
            else
            {
                premiumRewards = CalculatePremiumRewards(attackerChanges.RewardsList.Where(r => r.Type == Reward.Types.Type.RESOURCES_REWARD), bonusResources);
            }

            if (premiumRewards.Count == 0)
            {
                return;
            }

            var slots = RewardSlotGenerator.CreatePremiumRewards(premiumRewards, true, isActive);
            if (slots == null || slots.Count == 0)
            {
                return;
            }
            
            _premiumRewardsLayout.gameObject.SetActive(true);
            _premiumActiveLabel.gameObject.SetActive(isActive);
            _premiumInactiveLabel.gameObject.SetActive(!isActive);
            ShowRewards(slots, _premiumRewardsLayout);
        }

        /// <summary>
        /// Multiplies each resource by its coefficient and rounds, e.g. 200 × 0.25 gives 50, while
        /// 3 × 0.1 gives 0 and is dropped; each input reward still yields one output reward of the
        /// same type, possibly with no values.
        /// </summary>
        private static System.Collections.Generic.List<Reward> CalculatePremiumRewards(System.Collections.Generic.IEnumerable<Reward> rewards, BonusResourcesCoefficients integrator)
        {
            var premiumRewards = new System.Collections.Generic.List<Reward>();

            foreach (var reward in rewards)
            {
                var rewardValue = reward.GetExtension<ResourcesReward>(ResourcesReward.Ext);
                var bonus = new System.Collections.Generic.List<ResourceValue>();

                foreach (var resource in rewardValue.Resources.ValuesList)
                {
                    var calculated = MathUtils.RoundToInt(resource.Value * integrator.GetResourceCoefficient(resource.Type));
                    if (calculated > 0)
                    {
                        bonus.Add(new ResourceValue(resource.Type, calculated, null));
                    }
                }

                var premiumReward = new Reward(reward.Type);
                premiumReward.SetExtension(ResourcesReward.Ext, new ResourcesReward(new Resources(bonus)));

                premiumRewards.Add(premiumReward);
            }

            return premiumRewards;
        }

        /// <summary>
        /// Concatenates the multiplier slots of every given bonus entry in list order.
        /// </summary>
        private static System.Collections.Generic.List<BaseRewardSlot> GetMultiplierRewardSlots(
            System.Collections.Generic.IList<BonusBattleRewards> bonusRewards, float multiplier)
        {
            var result = new System.Collections.Generic.List<BaseRewardSlot>();
            foreach (var bonusReward in bonusRewards)
            {
                result.AddRange(RewardSlotGenerator.CreateResourceMultiplierSlots(bonusReward.RewardsList, multiplier, true));
            }
            return result;
        }

        /// <summary>
        /// Reparenting with worldPositionStays false lets the grid lay the slots out in its own
        /// local space.
        /// </summary>
        private static void ShowRewards(System.Collections.Generic.List<BaseRewardSlot> slots, GridLayoutGroup grid)
        {
            foreach (var slot in slots)
            {
                slot.transform.SetParent(grid.transform, false);
            }
        }

        /// <summary>
        /// Two passes over the corrected objects, so each panel lists all heroes before any units;
        /// the attacker panel is the friendly side.
        /// </summary>
        private void GenerateUnits()
        {
            foreach (var initialUnit in _correctedResult.InitialState.ObjectsList)
            {
                if (!initialUnit.HasHero)
                {
                    continue;
                }

                if (initialUnit.Side == Side.SIDE_ATTACKER)
                {
                    _attackerCasualties.AddHero(HeroData.CreateFromServerData(initialUnit.Hero.View));
                }
                else if (initialUnit.Side == Side.SIDE_DEFENDER)
                {
                    _defenderCasualties.AddHero(HeroData.CreateFromServerData(initialUnit.Hero.View));
                }
            }

            foreach (var initialUnit in _correctedResult.InitialState.ObjectsList)
            {
                // Objects with no matching Id among the final units are skipped, as are objects on
                // neither side.
                var unit = _units.FirstOrDefault(x => x.Id == initialUnit.Id);
                if (unit == null)
                {
                    continue;
                }
                
                if (initialUnit.Side == Side.SIDE_ATTACKER)
                {
                    _attackerCasualties.AddUnit(unit);
                }
                else if (initialUnit.Side == Side.SIDE_DEFENDER)
                {
                    _defenderCasualties.AddUnit(unit);
                }
            }
        }

        /// <summary>
        /// Only a lost portal battle shows the wave track; every other case hides the label and
        /// returns.
        /// </summary>
        private void GenerateFailedWaves()
        {
            var isNotPortalOrVictory = _result.InitialState.BattleType != BattleType.PORTAL_BATTLE_TYPE ||
                                       _result.Result == BattleResultType.WIN;

            if (isNotPortalOrVictory)
            {
                _wavesFailedLabel.gameObject.SetActive(false);
                return;
            }

            var stoppedAt = BattleEmulation.BattleHelper.GetLastPassedWave(_result.TurnsList);
            // Wave numbers count from zero, so the last wave number plus one is the count.
            var waveCount = BattleEmulation.BattleHelper.GetLastWaveNum(_result.InitialState.ObjectsList) + 1;

            _wavesFailedLabel.gameObject.SetActive(true);
            _wavesFailedLabel.text = Localization.Get("LID.Window.BattleEnd.Defeat.Waves", stoppedAt, waveCount);

            // Example: 5 waves and stoppedAt 2 give points 0 and 1 Passed, 2 Current, 3 and 4
            // Next.
            for (int i = 0; i < waveCount; i++)
            {
                // Copies are placed next to the prefab under its parent and activated one by one.
                var point = Instantiate(_wavePointPrefab, _wavePointPrefab.transform.parent, true);
                point.gameObject.SetActive(true);
                point.Init(i);

                if (i < stoppedAt)
                {
                    point.SetState(WavePointState.Passed);
                }
                else if (i == stoppedAt)
                {
                    point.SetState(WavePointState.Current);
                }
                else
                {
                    point.SetState(WavePointState.Next);
                }
            }
        }

        /// <summary>
        /// Only PVP results carrying a rating delta show the rating; a win prefixes "+", other
        /// results print the value as is, and every other case hides the container.
        /// </summary>
        private void SetRatingLabel()
        {
            var attackerChanges = _correctedResult.GetAttackerChangesForId(Game.Id);

            if (_result.InitialState.BattleType == BattleType.PVP_BATTLE_TYPE &&
                attackerChanges != null && attackerChanges.HasRatingDelta)
            {
                if (_correctedResult.Result == BattleResultType.WIN)
                {
                    _ratingText.text = "+" + attackerChanges.RatingDelta;
                }
                else
                {
                    _ratingText.text = attackerChanges.RatingDelta.ToString();
                }
            }
            else
            {
                _ratingContainer.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// PVP and tourney results with clan resource changes show the total; only the first bonus
        /// entry is checked and it counts only when it is a HERO bonus, e.g. 10 plus a hero bonus
        /// of 4 shows "+14" on a win.
        /// </summary>
        private void SetClanResourceLabel()
        {
            var attackerChanges = _correctedResult.GetAttackerChangesForId(Game.Id);

            if ((_result.InitialState.BattleType == BattleType.PVP_BATTLE_TYPE ||
                _result.InitialState.BattleType == BattleType.TOURNEY_BATTLE_TYPE)
                && attackerChanges != null && attackerChanges.HasClanResourceChanges)
            {
                _clanResourceContainer.gameObject.SetActive(true);
                var clanResourceChange = attackerChanges.ClanResourceChanges;
                var bonus = attackerChanges.ClanResourceChangesBonusList.FirstOrDefault();
                if (bonus != null && bonus.Type == BattleBonusType.HERO)
                {
                    AddTooltipToClanResourcesHeroBonus(bonus.Bonus);
                    clanResourceChange += bonus.Bonus;
                }
                if (_correctedResult.Result == BattleResultType.WIN)
                {
                    _clanResourceText.text = "+" + clanResourceChange;
                }
                else
                {
                    _clanResourceText.text = clanResourceChange.ToString();
                }
            }
            else
            {
                _clanResourceContainer.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Adds a Button with an EmptyGraphic to the container so it can be clicked without a
        /// visual transition; a click shows the hero bonus tooltip.
        /// </summary>
        private void AddTooltipToClanResourcesHeroBonus(int bonus)
        {
            var button = _clanResourceContainer.gameObject.AddComponent<Button>();
            _clanResourceContainer.gameObject.AddComponent<EmptyGraphic>();
            button.transition = Selectable.Transition.None;
            button.onClick.AddListener(() =>
            {
                var containerRectTransform = _clanResourceContainer.GetComponent<RectTransform>();
                // Offset is 35% of the container's scaled height, e.g. height 100 at scale 0.5
                // puts the tooltip 17.5 units below the container's position.
                var offset = containerRectTransform.sizeDelta.y * containerRectTransform.lossyScale.y * 0.35f;
                var pos = new Vector3(containerRectTransform.position.x,
                    containerRectTransform.position.y - offset);
                var tooltip = Main.Instance.GuiManager.ShowTooltip<HeroBattleClanResourceBonusTooltip>(
                    _clanResourceContainer.transform.GetComponentInParent<GuiBase>(), pos);
                tooltip.Init(Localization.Get("LID.BattleEnd.HeroBonus.Tourney", bonus));
            });
        }

        /// <summary>
        /// Clan battles read the raw result, where ALL_DEFEAT is a draw and anything else names a
        /// winner; other battles read the corrected result and throw on an unexpected value.
        /// </summary>
        private void SetResultLabel()
        {
            string resultText;
            
            if (_result.InitialState.BattleType == BattleType.CLAN_BATTLE_TYPE)
            {
                resultText = _result.Result == BattleResultType.ALL_DEFEAT
                    ? "LID.ClanWar.Point.Battles.Draw"
                    : "LID.ClanWar.BattleEnd.Winner";
            }
            else
            {
                switch (_correctedResult.Result)
                {
                    case BattleResultType.WIN:
                        resultText = "LID.Window.BattleEnd.Victory";
                        break;
                    case BattleResultType.DEFEAT:
                    case BattleResultType.ALL_DEFEAT:
                        resultText = "LID.Window.BattleEnd.Defeat";
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }

            _resultLabel.text = Localization.Get(resultText);
        }

        public void BackClicked()
        {
            GoToHome();
        }

        /// <summary>
        /// Does nothing before Init or when the result has no stats; crusade battles hide the
        /// dialog's home button.
        /// </summary>
        public void StatisticClick()
        {
            if (_result == null || _result.Stats == null)
            {
                return;
            }
            var dialog = Main.Instance.GuiManager.ShowDialog<BattleStatisticDialog>();
            var battle = _result.InitialState;
            var statistic = _result.Stats;

            dialog.Init(battle, statistic);

            if (_result.InitialState.BattleType == BattleType.CRUSADE_BATTLE_TYPE)
            {
                dialog.HideHomeButton();
            }
        }

        /// <summary>
        /// The callback is cleared after the first call, so repeated clicks start only one replay.
        /// </summary>
        public void ReplayClick()
        {
            if (_replayCallback != null)
            {
                _replayCallback();
                _replayCallback = null;
            }
        }

        /// <summary>
        /// In clan battles any result except ALL_DEFEAT counts as a win, since some clan won.
        /// </summary>
        private bool IsWin()
        {
            if (_result.InitialState.BattleType == BattleType.CLAN_BATTLE_TYPE)
            {
                return _result.Result != BattleResultType.ALL_DEFEAT;
            }
            return _correctedResult.Result == BattleResultType.WIN;
        }

        /// <summary>
        /// The null check keeps this call valid before Init has set the corrected result.
        /// </summary>
        private bool HasBossRewards()
        {
            if (_correctedResult == null)
            {
                return false;
            }

            var attackerChanges = _correctedResult.GetAttackerChangesForId(Game.Id);
            
            return attackerChanges != null && !attackerChanges.BonusRewardsNullOrEmpty && attackerChanges.BonusRewardsList.Any(item => item.Type == BattleBonusType.PVE_BOSS);
        }
    }
}
