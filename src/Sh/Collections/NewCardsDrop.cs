using System.Collections.ObjectModel;
using System.Linq;
using Sh.Collections.Data;

namespace Sh.Collections
{
	/// <summary>
	/// A card with how many of it the player has, and whether it is newly got.
	/// </summary>
	public class CollectionCardWithCount
	{
		public CollectionCardWithCount(CollectionCard card, int count, bool isNew)
		{
			Card = card;
			Count = count;
			IsNew = isNew;
		}

		public CollectionCard Card { get; private set; }

		public int CardId { get { return Card.Id; } }

		public int Count { get; private set; }

		public bool IsNew { get; private set; }
	}

	/// <summary>
	/// Cards that came in one drop, with how the drop is announced.
	/// </summary>
	public class NewCardsDrop
	{
		private readonly ReadOnlyCollection<CollectionCardWithCount> _cards;
		private readonly NewCardsNotificationSettings _settings;

		public NewCardsDrop(ReadOnlyCollection<CollectionCardWithCount> cards, NewCardsNotificationSettings settings)
		{
			_cards = cards;
			_settings = settings;
		}

		public ReadOnlyCollection<CollectionCardWithCount> GetCards()
		{
			return _cards;
		}

		public int GetCardsCount()
		{
			return _cards.Sum(card => card.Count);
		}

		public NewCardsNotificationSettings GetSettings()
		{
			return _settings;
		}
	}
}
