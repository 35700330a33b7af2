using System.Collections.Generic;
using Sh.News;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI.Offer;

namespace Sh.Offers.Logic
{
	/// <summary>
	/// Offer of the player's next worker: over once the player has that many workers. Stateless
	/// singleton.
	/// </summary>
	public class OfferNextWorkerLogic : IOfferLogic
	{
		private static OfferNextWorkerLogic _instance;

		public static OfferNextWorkerLogic Instance
		{
			get { return _instance ?? (_instance = new OfferNextWorkerLogic()); }
		}

		private OfferNextWorkerLogic()
		{
		}

		private static NextWorkerOffer GetSettingsExt(Offer offer)
		{
			return offer.Settings.GetExtension(NextWorkerOffer.Ext);
		}

		public bool IsDeadByCustomLogic(Offer offer)
		{
			// Elsewhere the workers can't be counted, so the offer stays.
			return Game.IsOurNormalLocation() && Game.Instance.Location.WorkersCount >= GetSettingsExt(offer).WorkerNum;
		}

		public void ApplyOnLocation(Offer offer)
		{
			Game.Instance.Location.AddWorker();
		}

		/// <summary>
		/// A worker is not a reward item; the page tells of it in its text.
		/// </summary>
		public IList<Reward> GetRewardsForUi(Offer offer, bool completed)
		{
			return new List<Reward>();
		}

		public bool ShouldApplyImmediately()
		{
			return false;
		}

		public void ShowCustomInPage(Offer offer, OfferDescriptionPage page)
		{
			page.SetDescription(offer.Settings.Display.OfferWindowScheme.DescriptionList);
		}

		public object[] GetOptionalTextParams(Offer offer)
		{
			return new object[] { GetSettingsExt(offer).WorkerNum };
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
