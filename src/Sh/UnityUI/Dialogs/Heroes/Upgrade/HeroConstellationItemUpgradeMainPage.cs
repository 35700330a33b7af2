/*
 * Shows one constellation item (a relic or a talent) on a page that the view model drives. Init
 * stores the view model and draws the page. OnEnable redraws it so a re-shown page reflects
 * current data. OnUpgradeClick asks the view model to upgrade, then redraws. Refresh is the single
 * drawing path: it covers labels, the slot, the restriction rows for the next level, the upgrade
 * button with its first price entry, and the card count. Restriction rows are pooled through
 * UIUtils, and each row is set up by InitRestrictionView.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.Heroes.SkillTree;
using Sh.Restrictions;
using Sh.Restrictions.Context;
using Sh.Settings;
using Sh.UI;
using Sh.UnityUI.Dialogs.Heroes.HeroMainDialog;
using Sh.UnityUI.Dialogs.Heroes.Slots;
using Sh.UnityUI.GuiSystem;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Heroes.Upgrade
{
    public class HeroConstellationItemUpgradeMainPage : MonoBehaviour
    {
        [SerializeField]
        private Text _nameLabel;

        [SerializeField]
        private Text _levelLabel;

        [SerializeField]
        private Text _typeLabel;

        [SerializeField]
        private HeroConstellationMapItemSlot _slotPrefab;

        [SerializeField]
        private RectTransform _slotParent;

        [SerializeField]
        private RectTransform _activeInfoParent;

        [SerializeField]
        private RectTransform _infoButton;
        
        [SerializeField]
        private Text _descriptionLabel;

        [SerializeField]
        private Text _restrictionTitleLabel;

        [SerializeField]
        private RectTransform _restrictionParent;

        [SerializeField]
        private HeroRestrictionViewItem _restrictionPrefab;

        [SerializeField]
        private Button _upgradeButton;
        
        [SerializeField]
        private Desaturation _desaturatedUpgradeButton;

        [SerializeField]
        private Desaturation _desaturatedPrceIcon;

        [SerializeField]
        private Text _constellationCompleteLabel;

        [SerializeField]
        private Text _upgradeTitleLabel;

        [SerializeField]
        private Text _upgradePriceLabel;

        [SerializeField]
        private Image _upgradePriceIcon;

        [SerializeField]
        private RectTransform _cardCountParent;

        [SerializeField]
        private Text _countLabel;

        private HeroConstellationMapItemSlot _itemSlot;

        /// <summary>
        /// Stays null until Init runs; Refresh returns early while it is null.
        /// </summary>
        private HeroConstellationItemUpgradeDialogViewModel _viewModel;

        public void Init(HeroConstellationItemUpgradeDialogViewModel viewModel)
        {
            this._viewModel = viewModel;
            this.Refresh();
        }

        /// <summary>
        /// Runs when the object is activated, which can happen before Init has been called, so
        /// Refresh has to tolerate a missing view model.
        /// </summary>
        private void OnEnable()
        {
            this.Refresh();
        }

        private void Refresh()
        {
            if (_viewModel == null)
            {
                return;
            }

            IHeroConstellationItem item = this._viewModel.GetItem();
            this._nameLabel.text = item.GetLocalizedName();
            this._levelLabel.text = HeroGuiHelper.GetLevelText(item);
            this.RefreshSlot();
            this._activeInfoParent.gameObject.SetActive(item.IsActiveBattleTalent());
            this._typeLabel.text = HeroGuiHelper.GetConstellationItemLocalizedType(item);
            this._descriptionLabel.text = HeroGuiHelper.GetBigDescription(item);
            // Shows the requirements for the level after the current one, or for the top level
            // once it is reached. With level 2 of 5 it uses level 3's restrictions; with level 5
            // of 5 it uses level 5's.
            RestrictionsCollection restriction = item.GetCurrentLevel() >= item.GetMaxLevel() ? 
                item.GetRestrictionsForLevel(item.GetMaxLevel()) : 
                item.GetRestrictionsForLevel(item.GetCurrentLevel() + 1);
            List<BaseRestriction> restrictions = restriction.ToList();
            // Adjusts the pooled rows under the parent to match the restriction list and sets up
            // each row through InitRestrictionView.
            UIUtils.EnsureChildrenCountAndInitElements(this._restrictionParent.transform,
                this._restrictionPrefab, restrictions,
                this.InitRestrictionView);

            // The max-level state comes from HasNextLevel, not from the level comparison above,
            // and it decides whether the button or the completion label is shown.
            bool isMaxLevel = !item.HasNextLevel();
            bool isCompleteRestriction = restriction.Check(RestrictionContext.Simple);
            // Unmet restrictions only grey out the button. It stays active, so clicks still reach
            // the view model.
            this._desaturatedUpgradeButton.SetDesaturate(!isCompleteRestriction);
            this._desaturatedPrceIcon.SetDesaturate(false);
            this._restrictionTitleLabel.text = GetRestrictionLabelText();
            this._upgradeButton.gameObject.SetActive(!isMaxLevel);
            this._constellationCompleteLabel.gameObject.SetActive(isMaxLevel);
            if (isMaxLevel)
            {
                this._constellationCompleteLabel.text = GetRestrictionCompleteLabelText();
            }
            if (!isMaxLevel)
            {
                // Only the first resource in the price is shown and colored, one color when the
                // view model reports it affordable and another when not. An empty price collection
                // would make First throw.
                ResourcesCollection price = item.GetUpgradePrice();
                bool isEnoughPrice = this._viewModel.HasEnoughPrice(price);
                this._upgradePriceLabel.text = price.First().Value.FormatInt();
                this._upgradePriceLabel.color = isEnoughPrice ? 
                    "#FFFFFF".HexToColor() : 
                    "#FE574E".HexToColor();
                this._upgradeTitleLabel.text = GetUpgradeButtonText();
                this._upgradePriceIcon.sprite = Main.Instance.SpriteStorages.ResourceIcons.GetGameResourceSprite(price.First().Key);
            }

            // The card count row appears only when the view model asks for it. SetCurrentCardCount
            // then fills it, but only for relics.
            bool showCards = this._viewModel.ShouldShowCardsCount();
            this._cardCountParent.gameObject.SetActive(showCards);
            if (showCards)
            {
                this.SetCurrentCardCount(this._viewModel.GetCardsCount());
            }
        }

        private void InitRestrictionView(HeroRestrictionViewItem view, BaseRestriction restriction)
        {
            bool isComplete = restriction.Check(RestrictionContext.Simple);
            RestrictionConstellationItemLevel restrictionAsConstellationItemRestriction = restriction as RestrictionConstellationItemLevel;
            // A navigate action is built only for an unmet restriction that is a
            // RestrictionConstellationItemLevel. The lambda passes that restriction's item id to
            // the view model. Every other row gets null, which hides its navigate button.
            Action navigateClickAction = !isComplete
                                         && restrictionAsConstellationItemRestriction != null
                                             ? () => { this._viewModel.HandleNavigateClick(restrictionAsConstellationItemRestriction.GetItemId()); }
                                             : (Action)null;
            view.Init(isComplete, restriction.GetDescription(), navigateClickAction);
            view.gameObject.SetActive(true);
        }

        private void SetCurrentCardCount(int count)
        {
            // For anything other than a relic, this logs an error and leaves the label's previous
            // text in place.
            var relic = this._viewModel.GetItem().AsRelic();
            if (relic != null)
            {
                this._countLabel.text = HeroGuiHelper.GetCardCountText(this._viewModel.GetItem(), count);
            }
            else
            {
                Sh.Utils.Log.Logger.Error("HeroRelicInfoView.SetCurrentCardCount not relic");
            }
        }

        private void RefreshSlot()
        {
            // The slot is instantiated once and then reused. The check uses Unity's object
            // truthiness, so a destroyed slot is created again.
            if (!this._itemSlot)
            {
                this._itemSlot = Instantiate(this._slotPrefab, this._slotParent, false);
            }

            // Each refresh gives the slot a new data provider for the current item. The anchored
            // position is reset so the slot sits at the parent's anchor.
            this._itemSlot.Init(new HeroTalentDialogSlotDataProvider(this._viewModel.GetItem()));
            ((RectTransform)this._itemSlot.transform).anchoredPosition = Vector2.zero;
        }

        [CalledFromUnity()]
        public void OnUpgradeClick()
        {
            // The redraw after the click picks up the new level, restrictions and price, since
            // nothing else on the page refreshes it.
            this._viewModel.HandleUpgradeClick();
            this.Refresh();
        }

        private string GetRestrictionLabelText()
        {
            string loc;
            bool isRelic = this._viewModel.GetItem().IsRelic();
            // Level 0 counts as empty. Relic/talent and empty/non-empty together pick one of four
            // title keys.
            bool isEmpty = this._viewModel.GetItem().GetCurrentLevel() == 0;
            if (isEmpty)
            {
                loc = isRelic ?
                    "LID.HeroDialogUpgrade.RestrictionTitle.ReliquaryEmpty" :
                    "LID.HeroDialogUpgrade.RestrictionTitle.TalentEmpty";
            }
            else
            {
                loc = isRelic ?
                    "LID.HeroDialogUpgrade.RestrictionTitle.Reliquar" :
                    "LID.HeroDialogUpgrade.RestrictionTitle.Talent";
            }
            return Localization.Get(loc);
        }

        private string GetRestrictionCompleteLabelText()
        {
            bool isRelic = this._viewModel.GetItem().IsRelic();
            string loc = isRelic ? 
                "LID.HeroDialogUpgrade.UpgradeComplete.Reliquary" : 
                "LID.HeroDialogUpgrade.UpgradeComplete.Talent";
            return Localization.Get(loc);
        }

        private string GetUpgradeButtonText()
        {
            // Items with a level above 0 keep this shared key. Only empty items get a relic- or
            // talent-specific key.
            string loc = "LID.HeroDialogUpgrade.UpgradeButton";
            bool isEmpty = this._viewModel.GetItem().GetCurrentLevel() == 0;
            if (isEmpty)
            {
                loc = this._viewModel.GetItem().IsRelic() ?
                    "LID.HeroDialogUpgrade.UpgradeButton.ReliquaryEmpty" :
                    "LID.HeroDialogUpgrade.UpgradeButton.TalentEmpty";
            }

            return Localization.Get(loc);
        }

        public void OnActiveInfoClick()
        {
            // Places the tooltip a quarter of the button's width to the left of the button's
            // position. The nearest GuiBase above the button owns the tooltip.
            var showPosition = this._infoButton.position + new Vector3(-this._infoButton.rect.width / 4f, 0f, 0f);
            var tooltip = Main.Instance.GuiManager.ShowTooltip<SimpleTooltip>(this._infoButton.GetComponentInParent<GuiBase>(), showPosition);
            tooltip.Init(Localization.Get("LID.HeroItemDialog.ActiveTooltip"), SimpleTooltip.ArrowPointing.Down, SimpleTooltip.Background.Transparent);
        }
    }
}
