/*
 * Strategy for relic card rewards. The info dialog is built from the number of elements in the
 * owner's reward pack. Completing a purchase opens a receive dialog with a throbber and waits for
 * the random reward response, which then fills and animates that dialog.
 */
using System.Collections.ObjectModel;
using Sh.Checkers;
using Sh.ServerInteraction;
using Sh.Settings;
using static Sh.Settings.Resources.Types;
using Sh.UnityUI;
using Sh.UnityUI.Dialogs.Coop;
using Sh.UnityUI.GuiSystem;

namespace Sh
{
	public class RandomRelicsPackGood : BaseRandomRewardImpl
	{
		public RandomRelicsPackGood(RandomRewardGoodEntity owner) : base(owner) { }

		private CoopReceiveFragmentsDialog _receiveDialog;

		public override IPurchaseInfoDialog ShowDefaultPurchaseInfo()
		{
			var dialog = Main.Instance.GuiManager.ShowDialog<RandomResourcesInfoDialog>();

			dialog.Init(new RelicRewardInfoProvider(DataHelper.RewardPacks.GetElementsCountInPack(Owner.GetRewardPackId()), true, 0.8f));
			dialog.ShowPurchaseButton();

			return dialog;
		}

		public override void PerformCompletePurchase()
		{
			_receiveDialog = Main.Instance.GuiManager.ShowDialog<CoopReceiveFragmentsDialog>();
			_receiveDialog.ShowThrobber();

			// Subscribes for a single response; the handler unsubscribes itself first, so later
			// responses don't reach this dialog.
			RandomRewardCommand.OnRandomRewardGoodResponse += OnRandomRewardGoodResponse;
		}

		private void OnRandomRewardGoodResponse(ReadOnlyCollection<Reward> rewards)
		{
			RandomRewardCommand.OnRandomRewardGoodResponse -= OnRandomRewardGoodResponse;

			if (_receiveDialog != null)
			{
				_receiveDialog.Init(RewardsManager.CorrectRewards(RewardsManager.StackRelicRewards(rewards)));
				_receiveDialog.StartAnimation();
			}
		}

		public override void NotifyAboutPortalPurchase()
		{ }

		public override void NotifyAboutNormalPurchase()
		{ }
	}
}
