/*
 * Purchase-info dialog for a shop good that grants exactly two equipment views, read from reward
 * indices 0 and 1. SetShopGood fills the two slots, the texts and a fake unit preview wearing both
 * views, and shows either the buy button or the first unmet restriction. The buy button is created
 * in Awake and exposed through IPurchaseInfoDialog. A static reward-list event is subscribed for
 * the dialog's lifetime and closes it after a purchase response.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Sh.Animations;
using Sh.Restrictions;
using Sh.Settings;
using Sh.ServerInteraction;
using Sh.Shop.ShopGoods;
using Sh.Storage;
using Sh.Units;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
    public class RewardListEquipmentViewsPurchaseDialog : BaseDialog, IPurchaseInfoDialog, IDialogWithBottomContent
    {
        [SerializeField]
        private Text _titleLabel;
        [SerializeField]
        private RectTransform _firstEquipmentViewHolder;
        [SerializeField]
        private RectTransform _secondEquipmentViewHolder;
        [SerializeField]
        private InventoryItem _equipmentViewPrefab;
        [SerializeField]
        private Text _shortDescriptionLabel;
        [SerializeField]
        private Text _descriptionLabel;
        [SerializeField]
        private Text _viewEquipmentDescription;
        [SerializeField]
        private RectTransform _buyButtonHolder;
        [SerializeField]
        private EquipmentViewUnitRenderer _unitRenderer;
        [SerializeField]
        private Text _restrictionLabel;

        private BuyShopGoodEntityButton _buyButton;
        private List<IEquipmentVisual> _visual;

        protected void Awake()
        {
            _buyButton = Main.Instance.GuiFactory.CreateGuiInParent<BuyShopGoodEntityButton>(_buyButtonHolder);
            _restrictionLabel.gameObject.SetActive(false);

            // This static event would keep calling a destroyed dialog, so OnDestroy removes the
            // same handler.
            RandomRewardCommand.OnRewardListResponse += HideAfterBuyForResources;
        }

        protected void OnDestroy()
        {
            RandomRewardCommand.OnRewardListResponse -= HideAfterBuyForResources;
        }

        /// <summary>
        /// Requires at least two rewards, each carrying an EquipmentViewReward extension.
        /// </summary>
        public void SetShopGood(RewardListGoodEntity shopGood, RewardListGoodViewTwoEquipmentView viewData)
        {
            SetRewards(shopGood.Rewards);
            _shortDescriptionLabel.text = Localization.Get("LID.EquipmentView");
            _titleLabel.text = Localization.Get(viewData.NameLid);
            _descriptionLabel.text = Localization.Get(viewData.FirstDescriptionLid);
            _viewEquipmentDescription.text = Localization.Get(viewData.SecondDescriptionLid);
            _visual = ExtractVisual(shopGood.Rewards);
            // The preview starts as male, and the gender toggles change it later.
            _unitRenderer.SelectGender(Sex.MALE, _visual);

            var check = shopGood.CheckRestrictions();
            // A failed check hides the buy button and shows the first unmet restriction text
            // instead.
            if (!check)
            {
                _buyButton.gameObject.SetActive(false);
                _restrictionLabel.gameObject.SetActive(true);
                _restrictionLabel.text = check.NotCompletedData.First();
            }
            else
            {
                _buyButton.gameObject.SetActive(true);
                _restrictionLabel.gameObject.SetActive(false);
            }
        }

        private void SetRewards(IList<Reward> rewards)
        {
            InventoryItem firstView = Instantiate(_equipmentViewPrefab, _firstEquipmentViewHolder, false);
            PrepareView(firstView, rewards[0]);
            
            InventoryItem secondView = Instantiate(_equipmentViewPrefab, _secondEquipmentViewHolder, false);
            PrepareView(secondView, rewards[1]);
        }

        /// <summary>
        /// Builds fresh view candidates for the preview, separate from the ones placed in the
        /// slots.
        /// </summary>
        private static List<IEquipmentVisual> ExtractVisual(IList<Reward> rewards)
        {
            var first = new EquipmentViewVisual(ExtractEquipmentViewFromReward(rewards[0]));
            var second = new EquipmentViewVisual(ExtractEquipmentViewFromReward(rewards[1]));
            
            return new List<IEquipmentVisual> {first, second};
        }

        private static void PrepareView(InventoryItem view, Reward reward)
        {
            RectTransform rectTransformView = view.GetComponent<RectTransform>();
            // Zero offsets make each slot sit exactly on its anchors inside its holder.
            rectTransformView.offsetMin = rectTransformView.offsetMax = Vector2.zero;
            view.SetSlot(ExtractEquipmentViewFromReward(reward), false);
            view.SetInteractable(false);
        }

        /// <summary>
        /// Looks up the view's settings by the id stored in the reward extension and wraps it as a
        /// stored candidate created with an argument of 1.
        /// </summary>
        private static StoredEquipmentView ExtractEquipmentViewFromReward(Reward reward)
        {
            EquipmentViewReward equipmentViewName = reward.GetExtension(EquipmentViewReward.Ext);
            int id = equipmentViewName.ViewId;

            EquipmentView equipmentView = DataHelper.EquipmentData.GetEquipmentView(id);
            return StoredItemFactory.CreateEquipmentViewCandidate(equipmentView, 1);
        }


        #region IPurchaseInfoDialog

        public BuyShopGoodEntityButton GetPurchaseButton()
        {
            return _buyButton;
        }

        public void HideOnPurchase()
        {
            Hide();
        }

        #endregion

        #region Server events

        /// <summary>
        /// Runs for any reward-list response while this dialog exists: it shows the purchased
        /// message and closes.
        /// </summary>
        private void HideAfterBuyForResources(ReadOnlyCollection<Reward> rewards)
        {
            Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Chest.Purchased"));
            Hide();
        }

        #endregion
        public void OnMaleChoose(bool value)
        {
            if (value)
            {
                _unitRenderer.SelectGender(Sex.MALE, _visual);
            }
        }

        public void OnFemaleChoose(bool value)
        {
            if (value)
            {
                _unitRenderer.SelectGender(Sex.FEMALE, _visual);
            }
        }

        /// <summary>
        /// The dialog counts as modal whenever the buy button isn't interactable.
        /// </summary>
        public override bool IsModal()
        {
            return !_buyButton.IsInteractable();
        }


        public void SetCustomContent(Transform content)
        {
            Sh.Utils.Log.Logger.Warning("RewardListEquipmentViewsPurchaseDialog.SetCustomContent is not implemented");
        }
    }
}
