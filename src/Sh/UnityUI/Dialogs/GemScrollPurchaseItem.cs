/*
 * One buy row in the scroll purchase list. Init checks that the type is a gem scroll and stores it
 * with the two callbacks. It then fills in the rarity color, the icon, the chance as a percentage
 * and the diamond price for one scroll. OnBuyClicked runs the resource checker, buys one scroll on
 * success and reports it through the completion callback. OnSlotClicked opens an info dialog for a
 * single scroll. Both click handlers depend on what Init stored, so Init must run first.
 */
using System;
using Sh.Checkers;
using Sh.Settings;
using Sh.UnityUI.Dialogs.Gemstones;
using Sh.UnityUI.Dialogs.Gemstones.ItemInfo;
using Sh.UnityUI.GuiSystem;
using Sh.Utils;
using Sh.Utils.Log;
using UnityEngine;
using UnityEngine.UI;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.UnityUI.Dialogs
{
	public class GemScrollPurchaseItem: MonoBehaviour
    {
        [SerializeField] private Image        _backgroundImage;
        [SerializeField] private Image        _scrollImage;
        [SerializeField] private Text         _descriptionLabel;
        [SerializeField] private Text         _buyLabel;
        [SerializeField] private PriceView    _priceView;

        private ResourceType _gemScroll;
        private Action<ResourceType> _onBuyGemScrollComplete;
        private Action _restoreDialog;

        public void Init(ResourceType gemScroll, Action<ResourceType> onBuyGemScrollComplete, Action restoreDialog)
        {
            // On a type that is not a gem scroll, Init logs and returns before storing anything,
            // so the callbacks and visuals stay as they were.
            if (!gemScroll.IsGemScroll())
            {
                Logger.ErrorFormat("GemScrollPurchaseItem.init: {0} is not GemScroll!",gemScroll);
                return;
            }
            
            _gemScroll = gemScroll;
            _onBuyGemScrollComplete = onBuyGemScrollComplete;
            _restoreDialog = restoreDialog;

            // A type with no rarity falls back to COMMON for the background color.
            Rarity rarity = DataHelper.GetResourceRarity(gemScroll) ?? Rarity.COMMON;

			_backgroundImage.color = RarityColors.RewardSlot[rarity];
			_scrollImage.sprite = Main.Instance.SpriteStorages.ResourceIcons.GetQuantityResourceSprite(gemScroll);

			// Chance is a fraction: 0.05 becomes 5 and the label shows "+5%".
			var percent = MathUtils.RoundToInt(DataHelper.Gemstones.GetGemScrollChance(gemScroll).Chance * 100);
			_descriptionLabel.text = string.Format("+{0}%", percent);
			_buyLabel.text = Localization.Get("LID.GemScrollPurchaseDialog.Buy");

            // Price of one scroll at the owner's throne room grade. OnBuyClicked uses the same
            // grade when it computes the real cost.
            int cost = MoneyUtils.GetDiamondsToBuyResources(gemScroll, 1, Main.Instance.Session.Owner.ThroneRoomGrade);
			_priceView.InitWithoutHacks(ResourceType.DIAMOND, cost);
        }

        public void OnBuyClicked()
		{
			if (!_gemScroll.IsGemScroll())
			{
                Logger.ErrorFormat("GemScrollPurchaseItem.OnBuyClicked: {0} is not GemScroll!",_gemScroll);
                return;
            }

			ResourcesCollection resourcesToBuy = ResourcesCollection.CreateEmpty();
			resourcesToBuy[_gemScroll] = 1;

			// checkResources starts as the one scroll being bought and then adds the amount
			// already held. It describes the holdings after the purchase: holding 3 gives 4.
			ResourcesCollection checkResources = resourcesToBuy.Clone();
			ResourcesCollection needResources = new ResourcesCollection();
			foreach (var resource in checkResources)
				needResources[resource.Key] += LocationResourcesContext.Instance.GetResource(resource.Key);

			checkResources += needResources;

            ResourceType type = ResourceType.DIAMOND;
            // Diamond cost of the whole purchase collection. It is packed as the resources to
            // spend and passed to the checker together with checkResources and the restore
            // callback.
            int count = MoneyUtils.GetDiamondsToBuyResources(resourcesToBuy, Main.Instance.Session.Owner.ThroneRoomGrade);
            ResourcesCollection resources = new ResourcesCollection(type, count);

            CheckerCase checkerCase = CheckerCaseFactory.CreateForBuyResources(LocationResourcesContext.Instance, resources, checkResources, _restoreDialog);

            // OnBuyClicked is handed to the checker as the action to run again. When the check
            // fails, nothing is bought and the completion callback is not called.
            if (!ComplexChecker.CheckAndShowDialog(checkerCase, OnBuyClicked))
            {
                return;
            }

            // The purchase happens first, and only then is the dialog told. In
            // GemScrollPurchaseDialog that callback shows a message and closes the dialog.
            LocationResourcesContext.Instance.BuyResources(resourcesToBuy);

            _onBuyGemScrollComplete(_gemScroll);
		}

        public void OnSlotClicked()
        {
            if (!_gemScroll.IsGemScroll())
            {
                Logger.ErrorFormat("GemScrollPurchaseItem.OnBuyClicked: {0} is not GemScroll!",_gemScroll);
                return;
            }

            // The info dialog shows exactly one scroll of this tier, with sharing turned off.
            var showedDialog = Main.Instance.GuiManager.ShowDialog<GemItemInfoDialog>();
            showedDialog.Init(new GemScrollData(_gemScroll, 1), Dialogs.ShareToChat.ShareToChatDialogButtons.All);
            showedDialog.DisableShareButton();
            showedDialog.ShowOnCenter();
        }
    }
}
