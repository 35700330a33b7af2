using System.Collections.Generic;
using System.Linq;
using Sh.ServerInteraction;
using Sh.Settings;

namespace Sh.Offers
{
	/// <summary>
	/// The player's live offers, as the server sends them with the location and in purchase
	/// notifications, plus extra offer-like content (festival shops) shown in the same dialog.
	/// Offers past their time are dropped on the time tick, except while a dialog holds a lock.
	/// </summary>
	public class OffersManager : ITimeDependentBehaviour
	{
		private readonly List<Offer> _offers = new List<Offer>();
		private readonly List<IOfferPageContent> _additionalContents = new List<IOfferPageContent>();
		private readonly OfferFactory _factory = new OfferFactory();
		private int _locks;

		public OffersManager()
		{
			OfferChanged = new LockableVoidEvent();
		}

		public LockableVoidEvent OfferChanged { get; private set; }

		public void ProcessAllLocationOffers(IList<OfferState> states)
		{
			var ids = new HashSet<int>(states.Select(state => state.OfferId));
			_offers.RemoveAll(offer => !ids.Contains(offer.GetId()));
			foreach (var state in states)
			{
				AddOrUpdate(state);
			}
			OfferChanged.Call();
		}

		/// <summary>
		/// New and changed offers from the server, and the ids of offers that ended.
		/// </summary>
		public void ProcessOfferChanges(IList<OfferState> newOffers, IList<int> disabledOfferIds)
		{
			_offers.RemoveAll(offer => disabledOfferIds.Contains(offer.GetId()));
			foreach (var state in newOffers)
			{
				AddOrUpdate(state);
			}
			OfferChanged.Call();
		}

		private Offer AddOrUpdate(OfferState state)
		{
			var offer = _offers.FirstOrDefault(item => item.GetId() == state.OfferId);
			if (offer != null && offer.State.ActivateTime == state.ActivateTime)
			{
				offer.UpdateState(state);
				return offer;
			}
			if (offer != null)
			{
				_offers.Remove(offer);
			}
			offer = _factory.Create(state);
			if (offer != null)
			{
				_offers.Add(offer);
			}
			return offer;
		}

		/// <summary>
		/// A paid offer leaves the list; it is applied at once or waits in the news for the player.
		/// </summary>
		public void ProcessPurchased(Notification notification)
		{
			var data = notification.GetExtension(OfferPurchasedNotification.Ext);
			var offer = AddOrUpdate(data.OfferState);
			if (offer == null)
			{
				Main.Instance.Session.Notifications.Apply(notification.Id);
				return;
			}
			_offers.Remove(offer);

			var applied = offer.ShouldAutoApply();
			if (applied)
			{
				ApplyOffer(offer, notification);
			}
			var message = offer.GetNewsMessage(notification, applied);
			if (message != null)
			{
				Main.Instance.Session.NewsAggregator.Add(message);
				var offerMessage = message as OfferNewsMessage;
				if (offerMessage != null && !applied)
				{
					offerMessage.ShowWindowIfNeeded();
				}
			}
			OfferChanged.Call();
		}

		public void ApplyOffer(Offer offer, Notification notification)
		{
			offer.Apply();
			Main.Instance.Session.Notifications.Apply(notification.Id);
			_offers.Remove(offer);
			OfferChanged.Call();
		}

		/// <summary>
		/// The player closed a one-shot offer: it is not shown again.
		/// </summary>
		public void CompleteOffer(IOffer offer)
		{
			_offers.RemoveAll(item => item.GetId() == offer.GetId());
			OfferChanged.Call();
		}

		public void PurchaseOffer(IOffer offer)
		{
			if (ShopManager.DiamondPurchaseInProgress)
			{
				MRGSWrapper.DisplayTransactionInProgressMessage();
				return;
			}
			offer.Purchase();
		}

		public IList<IOfferPageContent> GetOffersForDialog()
		{
			return _offers.Cast<IOfferPageContent>().Concat(_additionalContents)
				.Where(IsAliveForDialog)
				.ToList();
		}

		public bool HasAnyOffersForDialog()
		{
			return GetOffersForDialog().Count > 0;
		}

		private static bool IsAliveForDialog(IOfferPageContent offer)
		{
			return offer.CanShowInDialog() && !offer.IsDeadByTime(0) && !offer.IsDeadByCustomLogic();
		}

		public void SetAdditionalOffersContent(IOfferPageContent content)
		{
			if (content == null || _additionalContents.Contains(content))
			{
				return;
			}
			_additionalContents.Add(content);
			OfferChanged.Call();
		}

		public void RemoveAdditionalOffersContent(IOfferPageContent content)
		{
			if (_additionalContents.Remove(content))
			{
				OfferChanged.Call();
			}
		}

		public OfferShopDiamondModifier GetShopDiamondModifier(int diamondId)
		{
			foreach (var offer in _offers)
			{
				if (offer.IsDeadByTime(0) || offer.IsDeadByCustomLogic())
				{
					continue;
				}
				var modifier = offer.GetShopDiamondModifier(diamondId);
				if (modifier != null)
				{
					return modifier;
				}
			}
			return null;
		}

		/// <summary>
		/// The first live rewards offer shown as a premium offer, with its premium.
		/// </summary>
		public OfferPremiumWrapper TryGetOfferPremium()
		{
			foreach (var offer in _offers)
			{
				if (offer.IsDeadByTime(0) || offer.IsDeadByCustomLogic())
				{
					continue;
				}
				if (offer.Settings.Type != Settings.Offer.Types.Type.REWARDS)
				{
					continue;
				}
				var premium = Logic.OfferRewardsLogic.Instance.TryExtractPremium(offer);
				if (premium != null)
				{
					return new OfferPremiumWrapper(offer, premium);
				}
			}
			return null;
		}

		/// <summary>
		/// While locked, dead offers stay so an open dialog keeps its tabs; they go on unlock.
		/// </summary>
		public OffersLocker LockOffers()
		{
			_locks++;
			return new OffersLocker(() =>
			{
				_locks--;
				RemoveDeadOffers();
			});
		}

		public void UpdateGameTime()
		{
			RemoveDeadOffers();
		}

		private void RemoveDeadOffers()
		{
			if (_locks > 0)
			{
				return;
			}
			var removed = _offers.RemoveAll(offer => offer.IsDeadByTime(0) || offer.IsDeadByCustomLogic());
			removed += _additionalContents.RemoveAll(content => content.IsDeadByTime(0));
			if (removed > 0)
			{
				OfferChanged.Call();
			}
		}

		public TimeDependentType GetTimeDependentType()
		{
			return TimeDependentType.SessionBehaviour;
		}

		public int GetTimeDependentId()
		{
			return TimeDependentId.Offers;
		}

		public void Clear()
		{
			_offers.Clear();
			_additionalContents.Clear();
			_locks = 0;
		}
	}
}
