/*
 * Offer logic that rewards a fixed diamond amount, read from the NextDiamondPaymentOffer extension
 * of the offer's settings. All offers share one lazily created instance. The same single-resource
 * reward list feeds the offer page, the reward given on the location and the text parameter. The
 * offer never dies through custom logic and is never applied immediately.
 */
using System.Collections.Generic;
using Sh.News;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI.Offer;

namespace Sh.Offers.Logic
{
	/// <summary>
	/// Offer of bonus diamonds with the player's next diamond payment. Stateless singleton.
	/// </summary>
	public class OfferNextDiamondPaymentLogic : IOfferLogic
	{
		private static OfferNextDiamondPaymentLogic _instance;

		public static OfferNextDiamondPaymentLogic Instance
		{
			get { return _instance ?? (_instance = new OfferNextDiamondPaymentLogic()); }
		}

		private OfferNextDiamondPaymentLogic()
		{
		}

		private static NextDiamondPaymentOffer GetSettingsExt(Offer offer)
		{
			return offer.Settings.GetExtension(NextDiamondPaymentOffer.Ext);
		}

		public bool IsDeadByCustomLogic(Offer offer)
		{
			return false;
		}

		public void ApplyOnLocation(Offer offer)
		{
			// completed is passed as true, but GetRewardsForUi does not read that flag, so the
			// reward given equals the one shown on the page.
			RewardsManager.GiveWithoutCheck(GetRewardsForUi(offer, true));
		}

		public IList<Reward> GetRewardsForUi(Offer offer, bool completed)
		{
			var diamonds = new Resources(new List<Resources.Types.ResourceValue>
			{
				new Resources.Types.ResourceValue(ResourceType.DIAMOND, GetSettingsExt(offer).DiamondsAmount)
			});
			return new List<Reward> { RewardsManager.CreateResourceReward(diamonds) };
		}

		public bool ShouldApplyImmediately()
		{
			return false;
		}

		public void ShowCustomInPage(Offer offer, OfferDescriptionPage page)
		{
			var scheme = offer.Settings.Display.OfferWindowScheme;
			page.SetDescription(scheme.DescriptionList);
			page.SetRewards(GetRewardsForUi(offer, false), scheme.RewardCellsList);
		}

		/// <summary>
		/// The diamond amount is the only text parameter, so offer texts refer to it as their first
		/// argument.
		/// </summary>
		public object[] GetOptionalTextParams(Offer offer)
		{
			return new object[] { GetSettingsExt(offer).DiamondsAmount };
		}

		public void OnCreateOffer(Offer offer)
		{
		}

		public INewsMessage CreateNewsMessage(Offer offer, Notification notification, bool offerWasApplied)
		{
			return new OfferNewsMessage(offer, notification, offerWasApplied);
		}
	}
}
