/*
 * Wraps a present definition and an optional received entry behind IPresentData. Prices are built
 * once in the constructor, and only when the definition has them, so the getters may return null.
 * Without an entry, as with the one-argument constructor, the sender fields keep their defaults.
 */
using System.Linq;
using Sh.ServerInteraction;
using Sh.Settings;

namespace Sh
{
	public class PresentData : IPresentData, IPresenterStaticData
	{
		private readonly Present _staticData;

		private readonly ResourcesCollection _resourcesPrice;
		private readonly RealPurchase _realPurchasePrice;

		private readonly CharacterWithClanInfo _sender;
		private readonly string _description;

		private readonly ReceievedPresentEntry.Types.VisibilityState _senderVisibilityState;
		private readonly int _sendTime;
		private readonly int _entryId;

		private readonly bool _ignoreRewardNeeded;


		/// <summary>
		/// With a null entry, send time and entry id stay 0, sender and description null, and the
		/// ignore-reward flag false.
		/// </summary>
		public PresentData(Present staticData, ReceievedPresentEntry entry)
		{
			_staticData = staticData;

			if (staticData.HasResourcePrice)
			{
				_resourcesPrice = ResourcesCollection.CreateFromData(staticData.ResourcePrice);
			}

			if (staticData.HasRealPurchase)
			{
				_realPurchasePrice = new RealPurchase(staticData.RealPurchase);
			}

			if (entry != null)
			{
				_sendTime = entry.SendTime;
				_sender = entry.Sender;
				_description = entry.Description;
				_senderVisibilityState = entry.SenderVisiblity;
				_entryId = entry.EntryId;
				_ignoreRewardNeeded = entry.IgnoreReward;
			}
		}

        public PresentData(Present present) : this(present, null)
        {
        }

        public int GetSendTime()
		{
			return _sendTime;
		}

		public Present ToProto()
		{
			return _staticData;
		}

		public int GetId()
		{
			return _staticData.Id;
		}

		public string GetNameLid()
		{
			// Returns null when the definition has no view data, as GetIconName does.
			return _staticData.HasViewData ? _staticData.ViewData.Name : null;
		}

		public string GetIconName()
		{
			return _staticData.HasViewData ? _staticData.ViewData.Icon : null;
		}

		/// <summary>
		/// Only the first reward is exposed; an empty list gives the default value.
		/// </summary>
		public Reward GetReward()
		{
			return _staticData.RewardsList.FirstOrDefault();
		}

		public CharacterWithClanInfo GetSender()
		{
			return _sender;
		}

		public string GetDescription()
		{
			return _description;
		}

		/// <summary>
		/// Null when the definition sets no lifetime.
		/// </summary>
		public int? GetLifeTimeSeconds()
		{
			return _staticData.HasLifeTime ? _staticData.LifeTime : (int?)null;
		}

		public ResourcesCollection GetResourcesPrice()
		{
			return _resourcesPrice;
		}

		public RealPurchase GetRealPurchasePrice()
		{
			return _realPurchasePrice;
		}

		public ReceievedPresentEntry.Types.VisibilityState GetSenderVisibilityState()
		{
			return _senderVisibilityState;
		}

		public int GetEntryId()
		{
			return _entryId;
		}

		public bool IgnoreRewardNeeded()
		{
			return _ignoreRewardNeeded;
		}

	    public bool HasViewData()
	    {
	        return _staticData.HasViewData;
	    }
	}
}
