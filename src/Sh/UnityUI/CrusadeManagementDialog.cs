/*
 * Drives the crusade management screen: player info, win progress, earned coins, the reward chest,
 * and tabs for squads and for spells and defence. Init reads the active crusade from the session,
 * fills every view and switches between won and unfinished visuals. When the dialog reopens after
 * a battle, Init also runs the win animation or the all-units-lost prompt. A battle starts through
 * the nested StartBattleChecker, which runs the readiness checks and, if they pass, locks the UI
 * and asks the crusade to start. The two unit pools are shared with the tab contents and the
 * battle view, and Hide clears them. OnEnable and OnDisable pair the crusade style push and pop
 * with the tab click subscriptions.
 */
using System.Collections.Generic;
using System.Linq;
using Sh;
using Sh.Battle.LoadingTasks;
using Sh.Battle.Visualizers;
using Sh.Checkers;
using Sh.Crusade;
using Sh.Data.Mobs;
using Sh.Rewards;
using Sh.Settings;
using Sh.UI;
using Sh.UnityUI.BattleInfo;
using Sh.UnityUI.Dialogs.Tourney;
using Sh.UnityUI.GuiSystem;
using Sh.UnityUI.ProgressBars;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI {
    public class CrusadeManagementDialog : BaseDialog {
        [SerializeField] private BattleInfoTab _squadsTabButton;
        [SerializeField] private BattleInfoTab _spellsTabButton;
        [SerializeField] private CrusadeManagementSquadsContent _squadsContent;
        [SerializeField] private CrusadeManagementSpellsContent _spellsContent;
        [SerializeField] private CrusadeManagementBattleInfoView _battleView;
        [SerializeField] private Text _progressText;
        [SerializeField] private BaseProgressBar _battleProgress;
        [SerializeField] private GameObject _chestAnimation;
        [SerializeField] private Image _chestAnimationIcon;
        [SerializeField] private Image _chestGlow;
        [SerializeField] private Image _chestIcon;
        [SerializeField] private Text _finishCrusadeLabel;
        [SerializeField] private CrusadeManagementPlayerInfo _ourInfo;
        [SerializeField] private Button _goToBattleButton;
        [SerializeField] private Button _infoButton;
        [SerializeField] private GameObject _throbber;
        [SerializeField] private Text _coinCounter;
        [SerializeField] private GameObject _buttonGlow;
        [SerializeField] private GameObject _buttonGlowAnimated;
        [SerializeField] private Text _progressLabel;
        [SerializeField] private Text _progressWonLabel;
        [SerializeField] private Image _buttonImage;
        [SerializeField] private GameObject _buttonGlare;
        [SerializeField] private Sprite _btnOrange;
        [SerializeField] private Sprite _btnGreen;
        [SerializeField] private GameObject _progressGlow;

        /// <summary>
        /// Shared by the squads content and the battle view, and emptied in Hide before the base
        /// hide runs.
        /// </summary>
        private readonly UnitsPool _unitsPool = new UnitsPool();
        private readonly BattleUnitsPool _battleUnitsPool = new BattleUnitsPool();
        private CrusadeEntityManager _activeCrusade;
        private IBattleSceneProvider _battleSceneProvider;
        private BattleInfoTab.BattleTab _currentBattleTab;
        private CanvasGroup _canvasGroup;
        /// <summary>
        /// True while EnableUi(false) is in effect; it makes HandleBack ignore the back action
        /// during a battle start.
        /// </summary>
        private bool _uiLocked;

        public override bool ShouldBeClosedByClickOutside() {
            return false;
        }

        public override void HandleBack() {
            if (!_uiLocked) {
                ReturnToLocation();
            }
        }

        public override void Hide(bool immediate = false) {
            _unitsPool.Clear();
            _battleUnitsPool.Clear();
            base.Hide(immediate);
        }

        public void Init(IBattleSceneProvider battleSceneProvider, BattleResultType? battleResult = null) {
            _battleSceneProvider = battleSceneProvider;
            _activeCrusade = Main.Instance.Session.CrusadeManager.Active;
            _ourInfo.Init(_activeCrusade.PlayerName, _activeCrusade.PlayerLevel, _activeCrusade.PlayerClan,
                _activeCrusade.Units.CalculateActiveUnitsPower());
            var wins = _activeCrusade.GetWinCount();
            var total = _activeCrusade.Enemies.Count;
            // For example, 5 enemies with 5 wins gives the won visuals, and 3 wins out of 5 gives
            // the unfinished ones. A crusade with zero enemies also counts as won, since 0 equals
            // 0.
            var hasWon = total == wins;
            _battleProgress.SetProgress(total, wins);
            _progressText.text = Localization.Get("LID.Crusade.Management.WinCounter", wins, total);
            // A single win is enough for the collect-reward caption; with no wins the label offers
            // a return without rewards.
            _finishCrusadeLabel.text = Localization.Get(wins > 0 ? 
                "LID.Crusade.Management.CollectReward" : 
                "LID.Crusade.Management.ReturnWithNoRewards"
            );
            _coinCounter.text = _activeCrusade.CalculateEarnedCoins().ToString();
            // Calls UpdateTab directly rather than ChangeTab, skipping its same-tab early return,
            // so the squads content is always initialised here.
            UpdateTab(BattleInfoTab.BattleTab.Units);
            _battleView.Init(_activeCrusade, _unitsPool, _battleUnitsPool);
            _buttonGlow.SetActive(!hasWon);
            _buttonGlowAnimated.SetActive(hasWon);
            _progressLabel.gameObject.SetActive(!hasWon);
            _progressWonLabel.gameObject.SetActive(hasWon);
            _chestGlow.gameObject.SetActive(!hasWon);
            _chestIcon.gameObject.SetActive(!hasWon);
            _chestAnimation.SetActive(hasWon);
            _buttonGlare.SetActive(hasWon);
            _progressGlow.SetActive(hasWon);
            // One chest sprite goes to the animated icon when the crusade is won and to the static
            // icon otherwise.
            var sprite = Main.Instance.ResourcesManager.Icons.Get("chestGradeOctopus");

            if (hasWon) {
                _buttonImage.sprite = _btnGreen;
                _chestAnimationIcon.sprite = sprite;
            } else {
                _buttonImage.sprite = _btnOrange;
                _chestIcon.sprite = sprite;
            }

            // A null result means the dialog did not open from a battle. Every non-WIN result is
            // handled as a loss.
            if (battleResult != null) {
                if (battleResult == BattleResultType.WIN) {
                    InitWin();
                } else {
                    InitLose();
                }
            }

            Main.Instance.Session.TourneyManager.NotificationPanelController.RefreshAndDisplay();
        }

        private void InitWin() {
            _battleView.ShowWinAnimations(_chestIcon.gameObject);
        }

        private void InitLose() {
            // The loss prompt appears only when every crusade unit is dead; a loss with survivors
            // shows nothing extra.
            if (!_activeCrusade.Units.AllUnitsDead()) {
                return;
            }

            var dialog = Main.Instance.GuiManager.ShowDialog<SimpleDialog>();

            // When every mercenary is already bought, the only choice is to collect rewards.
            // Otherwise "yes" collects and "no" opens the mercenary shop.
            if (_activeCrusade.Shop.Mercenaries.Values.All(m => m.IsBought)) {
                dialog.InitOkDialog(Localization.Get("LID.Crusade.AllUnitsLost.Title"), Localization.Get("LID.Crusade.AllUnitsLost.Desc"),
                    Localization.Get("LID.Crusade.AllUnitsLost.Reward"));
                dialog.OnOk += CollectRewards;
            } else {
                dialog.InitYesNoDialog(Localization.Get("LID.Crusade.AllUnitsLost.Title"), Localization.Get("LID.Crusade.AllUnitsLost.Desc"),
                    Localization.Get("LID.Crusade.AllUnitsLost.Reward"), Localization.Get("LID.Crusade.AllUnitsLost.Mercenaires"));
                dialog.OnYesNo += takeReward => {
                    if (takeReward) {
                        CollectRewards();
                    } else {
                        ShowMercenaryShop();
                    }
                };
            }
        }

        public void TryStartBattle() {
            // Each press builds a fresh checker, so its cached checker case lasts only for that
            // attempt and its retries.
            new StartBattleChecker(_activeCrusade, this).Check();
        }

        private void StartBattle() {
            // If the captcha debuff check fails, the battle does not start and the UI stays
            // unlocked.
            if (!Main.Instance.Session.Captcha.CheckForBattleDebuff()) {
                return;
            }

            // Locks input, shows the throbber and hides the battle button. Nothing in this method
            // unlocks them again.
            EnableUi(false);
            _throbber.SetActive(true);
            _goToBattleButton.gameObject.SetActive(false);
            _activeCrusade.StartBattle(_battleSceneProvider);
        }

        public void EnableUi(bool enable) {
            _uiLocked = !enable;

            // A CanvasGroup is added only on the first lock, so repeated locks add no duplicates.
            // Unlocking makes it interactable, destroys it and clears the field, so the next lock
            // creates a new one.
            if (_uiLocked && _canvasGroup == null) {
                _canvasGroup = gameObject.AddComponent<CanvasGroup>();
                _canvasGroup.interactable = false;
                _squadsContent.EnableUi(false);
                _spellsContent.EnableUi(false);
            } else if (!_uiLocked && _canvasGroup != null) {
                _squadsContent.EnableUi(true);
                _spellsContent.EnableUi(true);
                _canvasGroup.interactable = true;
                Destroy(_canvasGroup);
                _canvasGroup = null;
            }
        }

        public void ReturnToLocation() {
            _activeCrusade.ReturnToLocation();
        }

        public void CollectRewards() {
            // Only battles before the current one pay out. For example, BattleNum 3 gives rewards
            // from opponents with BattleNum 1 and 2.
            var displayedBattle = _activeCrusade.BattleNum - 1;

            // On the final battle, for example BattleNum 5 of 5, a beaten last enemy raises the
            // limit to 5, so all five rewards are included.
            if (_activeCrusade.BattleNum == _activeCrusade.Enemies.Count &&
                _activeCrusade.Enemies.Last().IsBeaten()) {
                displayedBattle = _activeCrusade.Enemies.Count;
            }

            var rewardList = new List<RewardElement>();

            foreach (var opponent in _activeCrusade.Enemies) {
                if (opponent.BattleNum > displayedBattle) {
                    continue;
                }

                // Each opponent's reward is wrapped in a RewardElement whose other three arguments
                // are null, and all of them are collected into one pack.
                rewardList.Add(new RewardElement(null, null, opponent.Reward, null));
            }

            var rewardPack = new RewardPack(rewardList);
            var logicContext = new ChestContentLogicContext {
                SkipResrictionsCheck = true
            };
            // The pack is processed with restriction checks skipped, and the result is shown in
            // the crusade chest dialog.
            var result = ChestContentInfoDialogLogic.ProcessPack(rewardPack, false, logicContext);
            var chestDialog = Main.Instance.GuiManager.ShowDialog<CrusadeChestContentInfoDialog>();
            chestDialog.Init(result);
        }

        public void ShowMercenaryShop() {
            var shopDialog = Main.Instance.GuiManager.ShowDialog<CrusadeShopDialog>();
            shopDialog.Init(_activeCrusade);
            shopDialog.ShowMercenaries();
        }

        public void ShowSpellsShop() {
            var shopDialog = Main.Instance.GuiManager.ShowDialog<CrusadeShopDialog>();
            shopDialog.Init(_activeCrusade);
            shopDialog.ShowSpells();
        }

        private void OnEnable() {
            // The style push here is paired with the pop in OnDisable, and the same holds for the
            // tab click subscriptions, so repeated enabling adds no extra handlers.
            Main.Instance.GuiManager.Styles.PushStyle(StyleType.Crusade);
            _squadsTabButton.OnClick += ChangeTab;
            _spellsTabButton.OnClick += ChangeTab;
        }

        private void OnDisable() {
            Main.Instance.GuiManager.Styles.PopStyle(StyleType.Crusade);
            _squadsTabButton.OnClick -= ChangeTab;
            _spellsTabButton.OnClick -= ChangeTab;
        }

        private void ChangeTab(BattleInfoTab.BattleTab tab) {
            // Clicking the tab that is already active does nothing, which avoids re-initialising
            // its content.
            if (_currentBattleTab == tab) {
                return;
            }

            UpdateTab(tab);
        }

        private void UpdateTab(BattleInfoTab.BattleTab tab) {
            _currentBattleTab = tab;
            
            // Each tab button and its content are shown only when their tab is current, so exactly
            // one content panel is visible.
            _squadsTabButton.SetActive(_currentBattleTab == BattleInfoTab.BattleTab.Units);
            _squadsContent.gameObject.SetActive(_currentBattleTab == BattleInfoTab.BattleTab.Units);
            
            _spellsTabButton.SetActive(_currentBattleTab == BattleInfoTab.BattleTab.SpellsAndDefence);
            _spellsContent.gameObject.SetActive(_currentBattleTab == BattleInfoTab.BattleTab.SpellsAndDefence);

            // Any tab other than Units initialises the spells content.
            switch (_currentBattleTab) {
                case BattleInfoTab.BattleTab.Units:
                    _squadsContent.Init(_activeCrusade, _unitsPool, _battleUnitsPool);
                    break;
                default:
                    _spellsContent.Init(_activeCrusade);
                    break;
            }
        }

        public void OnInfoClicked() {
            // The tooltip is anchored at the info button and parented to the nearest GuiBase found
            // up the hierarchy.
            var tooltip = Main.Instance.GuiManager.ShowTooltip<SimpleTooltipWithHeaderLeftAligned>(
                GetComponentInParent<GuiBase>(), _infoButton.transform.position);
            tooltip.Init(Localization.Get("LID.Crusade.ManagementTooltip.Title"),
                Localization.Get("LID.Crusade.ManagementTooltip.Description"));
        }

        public void OnPointsClicked() {
            Main.Instance.GuiManager
                .ShowTooltip<SimpleTooltip>(this, _coinCounter.transform.position)
                .Init(Localization.Get("LID.Crusade.AnchorTooltip"), SimpleTooltip.ArrowPointing.Up, SimpleTooltip.Background.Gray);
        }

        /// <summary>
        /// Runs the pre-battle checks for one start attempt and reaches the dialog's private
        /// StartBattle if they pass.
        /// </summary>
        private class StartBattleChecker {
            private readonly CrusadeEntityManager _crusade;
            private readonly CrusadeManagementDialog _dialog;
            private CheckerCase _checkerCase;

            public StartBattleChecker(CrusadeEntityManager crusade, CrusadeManagementDialog dialog) {
                _crusade = crusade;
                _dialog = dialog;
            }

            public void Check() {
                // The checker case is created once per checker and reused on retries. Its callback
                // switches the dialog to the spells and defence tab unless that tab is already
                // shown.
                _checkerCase = _checkerCase ?? CheckerCaseFactory.CreateForGoToCrusadeBattle(
                                   _crusade.Units, _crusade.Spells, () => {
                                       if (_dialog._currentBattleTab != BattleInfoTab.BattleTab.SpellsAndDefence) {
                                           _dialog.ChangeTab(BattleInfoTab.BattleTab.SpellsAndDefence);
                                       }
                                   });

                // Check passes itself as the callback, so a retry after the dialog re-runs the
                // same cached case. When the check fails, the method returns without starting a
                // battle.
                if (!ComplexChecker.CheckAndShowDialog(_checkerCase, Check)) {
                    return;
                }

                // As a nested class, the checker can call the dialog's private StartBattle.
                StartBattle();
            }

            private void StartBattle() {
                _dialog.StartBattle();
            }
        }
    }
}
