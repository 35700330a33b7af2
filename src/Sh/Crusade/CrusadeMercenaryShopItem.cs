/*
 * Represents one mercenary offered in the crusade shop. The diamond price is fixed at construction
 * and is 0 in a promo crusade for slots marked free in promo. The item counts as bought when the
 * server entry says so or SetIsBought was called.
 */
using Sh.ServerInteraction;
using static Sh.Settings.MercenaryByFighterStat.Types;

namespace Sh.Crusade
{
	public class CrusadeMercenaryShopItem
	{
		private readonly int _price;
		private bool _isBought;

		public CrusadeMercenaryEntry MercenaryEntry { get; private set; }
		public bool IsBought { get { return _isBought || MercenaryEntry.Bought; } }

		public int SlotId
		{
			get { return MercenaryEntry.SlotId; }
		}

		public CrusadeMercenaryShopItem(CrusadeMercenaryEntry merc, MercenarySlot shopSlot, bool isPromoCrusade)
		{
			MercenaryEntry = merc;
			_price = isPromoCrusade && shopSlot.IsFreeInPromo ? 0 : shopSlot.Diamonds;
		}

		public int GetPriceInDiamonds()
		{
			return _price;
		}

		public void SetIsBought()
		{
			_isBought = true;
		}
		
	}
}
