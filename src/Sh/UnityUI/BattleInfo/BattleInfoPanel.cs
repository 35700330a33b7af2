/*
 * Shows the attacker and defender sides of a battle summary, switching between a units tab and a
 * spells-and-defence tab. The two BattleInfoTab buttons raise OnClick while the panel is enabled;
 * ChangeTab marks the chosen button active, and RefreshViews shows the matching view for each
 * side. Each side is a PlayerInfo that outside code fills through IPlayerInfo, and its spells and
 * defences can be deferred as a delegate that RefreshViews runs once. SetOpponent fills the
 * opponent header for PvP enemies, and the power tooltips and tab placement are driven by UI
 * callbacks.
 */
using Scripts.UnityUI.Dialogs.Clans;
using Sh.UI;
using Sh.UnityUI.Dialogs;
using Sh.UnityUI.GuiSystem;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.BattleInfo
{
    public class BattleInfoPanel : MonoBehaviour
    {
        [SerializeField] private BattleInfoTab _unitsTabButton;
        [SerializeField] private BattleInfoTab _spellsAndDefenceTabButton;

        [SerializeField] private PlayerInfo _attacker;
        [SerializeField] private PlayerInfo _defender;

        [SerializeField] private RectTransform _tabsRectTransform;

        [Header("OpponentInfo")]
        [SerializeField] private RectTransform _enemyLabel;
        [SerializeField] private RectTransform _opponentInfoContainer;
        [SerializeField] private Text _opponentLevel;
        [SerializeField] private Text _opponentName;
        [SerializeField] private RectTransform _clanEmblemContainer;
        [SerializeField] private ClanEmblemView _emblemPrefab;
        [SerializeField] private Text _clanName;

        /// <summary>
        /// Starts at Units, the enum's first value, so calling SetCurrentTabAsUnits before any
        /// other tab change returns early in ChangeTab and does not refresh the views.
        /// </summary>
        private BattleInfoTab.BattleTab _currentBattleTab;

        public IPlayerInfo Attacker { get { return _attacker; } }
        public IPlayerInfo Defender { get { return _defender; } }
        /// <summary>
        /// When set, the defender always shows its units view and never its spells view, whatever
        /// tab is selected.
        /// </summary>
        public bool IsShowOnlyDefenderUnits { get; set; }

        /// <summary>
        /// Paired with the removal in OnDisable, so a disabled panel ignores tab clicks and
        /// re-enabling does not subscribe the handler twice.
        /// </summary>
        private void OnEnable()
        {
            _unitsTabButton.OnClick += ChangeTab;
            _spellsAndDefenceTabButton.OnClick += ChangeTab;
        }

        private void OnDisable()
        {
            _unitsTabButton.OnClick -= ChangeTab;
            _spellsAndDefenceTabButton.OnClick -= ChangeTab;
        }

        private void ChangeTab(BattleInfoTab.BattleTab tab)
        {
            if (_currentBattleTab == tab)
                return;

            _currentBattleTab = tab;

            _unitsTabButton.SetActive(_currentBattleTab == BattleInfoTab.BattleTab.Units);
            _spellsAndDefenceTabButton.SetActive(_currentBattleTab == BattleInfoTab.BattleTab.SpellsAndDefence);

            RefreshViews();
        }

        public void SetCurrentTabAsUnits()
        {
            ChangeTab(BattleInfoTab.BattleTab.Units);
        }

        /// <summary>
        /// TryInitLazy runs first so any deferred spells-and-defence content is built before its
        /// view is shown. Example: with IsShowOnlyDefenderUnits set and the SpellsAndDefence tab
        /// chosen, the attacker shows spells and defences while the defender still shows only
        /// units.
        /// </summary>
        public void RefreshViews()
        {
            _attacker.TryInitLazy();
            _attacker.UnitsView.gameObject.SetActive(_currentBattleTab == BattleInfoTab.BattleTab.Units);
            _attacker.SpellsAndDefence.gameObject.SetActive(_currentBattleTab == BattleInfoTab.BattleTab.SpellsAndDefence);

            _defender.TryInitLazy();
            _defender.UnitsView.gameObject.SetActive(_currentBattleTab == BattleInfoTab.BattleTab.Units || IsShowOnlyDefenderUnits);
            _defender.SpellsAndDefence.gameObject.SetActive(_currentBattleTab == BattleInfoTab.BattleTab.SpellsAndDefence && !IsShowOnlyDefenderUnits);
        }

        public void OnClickYourPower()
        {
            // The tooltip is opened under the enclosing GuiBase and placed at the attacker's power
            // widget.
            var hint = Main.Instance.GuiManager.ShowTooltip<SimpleTooltip>(GetComponentInParent<GuiBase>(), _attacker.PowerInfo.position);
            hint.Init(Localization.Get("LID.YourPowerHint"), SimpleTooltip.ArrowPointing.Down, SimpleTooltip.Background.Transparent);
        }

        public void OnClickOpponentPower()
        {
            var hint = Main.Instance.GuiManager.ShowTooltip<SimpleTooltip>(GetComponentInParent<GuiBase>(), _defender.PowerInfo.position);
            hint.Init(Localization.Get("LID.EnemiesPowerHint"), SimpleTooltip.ArrowPointing.Down, SimpleTooltip.Background.Transparent);
        }

        public void SetTabsPosition(RectTransform rect)
        {
            _tabsRectTransform.SetParent(rect, false);
        }

        public void ShowTabs()
        {
            _tabsRectTransform.gameObject.SetActive(true);
        }

        public void HideTabs()
        {
            _tabsRectTransform.gameObject.SetActive(false);
        }

        /// <summary>
        /// Does nothing unless the controller reports a PvP enemy. Then the generic enemy label is
        /// replaced by level, name and clan emblem, and the defender's units row gets a top padding
        /// of 95 to leave room for that header. A new emblem view is instantiated under the
        /// container on each call.
        /// </summary>
        public void SetOpponent(ITravelInfoController controller)
        {
            if (controller.ContainsPvpEnemy())
            {
                _defender.UnitsView.SetTopIndent(95);
                _enemyLabel.gameObject.SetActive(false);
                _opponentInfoContainer.gameObject.SetActive(true);
                _opponentLevel.text = StringUtils.FormatInt(controller.GetOpponent().Character.Level);
                _opponentName.text = controller.GetOpponent().Character.Name;
                var view = Instantiate(_emblemPrefab, _clanEmblemContainer);
                // An opponent without clan info gets an empty emblem and the localized empty-clan
                // name.
                if (controller.GetOpponent().ClanInfo != null)
                {
                    view.Init(controller.GetOpponent().ClanInfo.Standard, "#FFFFFF");
                    _clanName.text = controller.GetOpponent().ClanInfo.Name;
                }
                else
                {
                    view.InitEmpty("#4399b1");
                    _clanName.text = Localization.Get("LID.Clans.EmptyClan");
                }
            }
        }

        public void HideEnemyPower()
        {
            // Hides the parent of the power widget, so everything grouped with it disappears too.
            _defender.PowerInfo.parent.gameObject.SetActive(false);
        }

        public void ShowEnemyPower()
        {
            _defender.PowerInfo.parent.gameObject.SetActive(true);
        }

        /// <summary>
        /// Inspector-filled data for one side; its public fields are wired in the scene.
        /// </summary>
        [Serializable]
        private class PlayerInfo : IPlayerInfo
        {
            public UnitsView UnitsView;
            public SpellsAndDefenceView SpellsAndDefence;
            public Text Power;
            public RectTransform PowerInfo;
            private Action _initDelegate;

            public void SetTitle(string title)
            {
                UnitsView.SetTitle(title);
            }

            public void SetPower(int power)
            {
                Power.text = StringUtils.FormatInt(power);
            }

            public void SetUnits(List<Transform> units)
            {
                UnitsView.SetUnits(units);
            }

            public void RefreshUnits()
            {
                UnitsView.RefreshUnits();
            }

            public void SetSpells(List<Transform> spells)
            {
                SpellsAndDefence.SetSpells(spells);
            }

            public void SetDefences(List<Transform> defences)
            {
                SpellsAndDefence.SetDefences(defences);
            }

            public void SetSpellsAndDefencesInitDelegate(Action initDelegate)
            {
                _initDelegate = initDelegate;
            }

            public void SetLoading()
            {
                UnitsView.HideNoUnitsText();
            }

            /// <summary>
            /// Runs the stored delegate at most once per SetSpellsAndDefencesInitDelegate call: the
            /// view is cleared, the delegate fills it, and the reference is dropped so later
            /// refreshes keep the content.
            /// </summary>
            public void TryInitLazy()
            {
                if (_initDelegate != null)
                {
                    SpellsAndDefence.Clear();
                    _initDelegate();
                    _initDelegate = null;
                }
            }
        }

        /// <summary>
        /// Exposes a side to outside code without TryInitLazy, so only the panel decides when
        /// deferred content is built.
        /// </summary>
        public interface IPlayerInfo
        {
            void SetTitle(string title);
            void SetPower(int power);
            void SetUnits(List<Transform> units);
            void RefreshUnits();
            void SetSpells(List<Transform> spells);
            void SetDefences(List<Transform> defences);
            void SetSpellsAndDefencesInitDelegate(Action initDelegate);
            void SetLoading();
        }
    }
}
