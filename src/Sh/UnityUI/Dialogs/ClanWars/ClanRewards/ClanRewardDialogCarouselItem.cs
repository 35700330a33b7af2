/*
 * Displays one clan reward in the carousel: its reward slot and, when enabled, the owner's name
 * and level. Init enables both the owner panel and the info-dialog buttons, and
 * InitForDistributeRewardDialog disables both. The slot comes from BaseRewardsCache when one is
 * set and is returned to it in Clear; without a cache, old children are destroyed and a new slot
 * is generated. Clicking the slot opens an info dialog whose content depends on ownership and the
 * player's clan role.
 */
using System;
using Sh.Clans.ClanResource;
using Sh.ServerInteraction;
using Sh.UI;
using Sh.UnityUI.Dialogs.Chests;
using Sh.UnityUI.Dialogs.Components;
using Sh.UnityUI.GuiSystem;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.ClanWars.ClanRewards
{
    public class ClanRewardDialogCarouselItem : CarouselItem<ClanRewardDialogCarouselItemInfo>
    {
        [SerializeField]
        private RectTransform _rewardSlotParent;
	    
        [SerializeField]
        private OwnerPanel _ownerPanel;

        /// <summary>
        /// Set only on the cache path; it stays null otherwise, so Clear then stores nothing.
        /// </summary>
        [HideInInspector]
        public BaseRewardSlot RewardSlot;

        /// <summary>
        /// Kept so OnDestroy can hide a dialog this item opened.
        /// </summary>
        private BaseDialog _itemInfoDialog;

        private bool _showButtonsInInfoDialog;
        private bool _displayOwner;

        public override ClanRewardDialogCarouselItemInfo Data { get; protected set; }
        public IBaseRewardsCache BaseRewardsCache { get; set; }

        [Serializable]
        private struct OwnerPanel
        {
            [SerializeField]
            private GameObject _object;
            [SerializeField]
            private Text _name;
            [SerializeField]
            private Text _level;
            [SerializeField]
            private Transform _tooltipPositionTransform;

            public void Hide()
            {
                _object.SetActive(false);
            }

            public void Show(Character character)
            {
                _name.text = character.Name;
                _level.text = character.Level.ToString();
                _object.SetActive(true);
            }

            public Vector3 GetTooltipPosition()
            {
                return _tooltipPositionTransform.position;
            }
        }

        private void UpdateOwnerPanelVisibility()
        {
            // The panel shows only when owners are enabled for this item, data exists, the reward
            // has an owner and the data asks for the panel; any other case hides it.
            if(_displayOwner && Data != null && Data.HasOwner() && Data.ShouldShowOwnerPanel)
            {
                _ownerPanel.Show(Data.GetOwner());
            }
            else
            {
                _ownerPanel.Hide();
            }
        }
        
        public override void Init(ClanRewardDialogCarouselItemInfo data)
        {
            InitInner(data, true, true);
        }

        public void InitForDistributeRewardDialog(ClanRewardDialogCarouselItemInfo element)
        {
            InitInner(element, false, false);
        }

        private void InitInner(ClanRewardDialogCarouselItemInfo element, bool showButtonsInInfoDialog, bool displayOwner)
        {
            Data = element;
            _showButtonsInInfoDialog = showButtonsInInfoDialog;
            _displayOwner = displayOwner;
            UpdateOwnerPanelVisibility();

            // GetRewardSlotBuilder returns null when no builder is produced.
            var builder = GetRewardSlotBuilder(element);
            if(BaseRewardsCache != null)
            {
                RewardSlot = BaseRewardsCache.RestoreRewardSlot(builder, _rewardSlotParent);

                builder.Build(RewardSlot);
                RewardSlot.SetUniqueClickHandler(OnSlotClick);
            }
            else
            {
                UIUtils.DestroyChildren(_rewardSlotParent);

                var option = SlotVisualOptions.Default.SetBackResource(SlotBackResource.Convex);
                var slot = RewardSlotGenerator.CreateSlot(builder, option);
            
                slot.transform.SetParent(_rewardSlotParent, false);
                slot.SetUniqueClickHandler(OnSlotClick);

                slot.GetComponent<RectTransform>().SetAnchorsToFullRect();
            }
        }

        /// <summary>
        /// The info dialog opens in every case; the distribute content is added only when buttons
        /// are enabled and the dialog provides that content.
        /// </summary>
        private void OnSlotClick(BaseRewardSlot obj)
        {
            IDistributeClanRewardInfoDialog dialog = DistributeClanRewardInfoDialogFactory.ShowAndPrepareDialog(Data.RewardElement);

            _itemInfoDialog = dialog as BaseDialog;

            if(!_showButtonsInInfoDialog)
            {
                return;
            }
                
            DistributeClanRewardInfoContent content;
            if(dialog == null || (content = dialog.CreateDistributeClanRewardContent()) == null)
            {
                return;
            }
                
            // An owned reward shows its owner; an unowned one offers distribution only to roles
            // allowed to distribute, and other roles get the description.
            if(Data.HasOwner())
            {
                content.InitAlreadyDistributed(Data.GetOwner());
            }
            else if(Main.Instance.Session.ClanManager.GetPlayerRole().CanDistributeRewards)
            {
                content.InitDistribute(Data.RewardElement);
            }
            else
            {
                content.InitDistributeDescription();
            }
        }

        public override void Clear()
        {
            if(BaseRewardsCache != null && RewardSlot != null)
            {
                BaseRewardsCache.StoreRewardSlot(RewardSlot);
            }
            
            RewardSlot = null;
        }

        /// <summary>
        /// Exactly one builder is expected; any other count is logged, then the first builder is
        /// returned, or null when there are none.
        /// </summary>
        public static IRewardSlotBuilder GetRewardSlotBuilder(ClanRewardDialogCarouselItemInfo element)
        {
            var builders = RewardSlotGenerator.CreateBuilders(element.GetReward());
            if(builders.Count != 1)
            {
                Utils.Log.Logger.Error("ClanRewardDialogItem.Init wrong reward slot builders count");
            }
            return builders.Count > 0 ? builders[0] : null;
        }

        public void OnInfoClick()
        {
            if(Data == null || !Data.HasOwner())
            {
                Utils.Log.Logger.Error("ClanRewardDialogItem.OnInfoClick no element or owner");
                return;
            }
            CharacterTooltipContext context = CreateTooltipContext(Data.GetOwner());
            
            // The tooltip is shown only when the context offers buttons, positioned at the owner
            // panel's tooltip anchor.
            if(context != null && context.HasButtons())
            {
                CharacterTooltip tooltip = Main.Instance.GuiManager.ShowTooltip<CharacterTooltip>(GetComponentInParent<GuiBase>(), _ownerPanel.GetTooltipPosition());
                tooltip.Init(context);
            }
        }

        private static CharacterTooltipContext CreateTooltipContext(Character character)
        {
            return new CharacterTooltipContext(CharacterTooltipContext.Type.ProfileAndVisit, new TooltipCharacterInfo(character));
        }

        protected void OnDestroy()
        {
            if(_itemInfoDialog != null)
            {
                _itemInfoDialog.Hide(false);
            }
        }
    }
}
