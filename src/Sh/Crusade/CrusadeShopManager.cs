/*
 * Keeps the campaign shop's mercenary slots and spell goods, each with a bought flag, built from
 * settings chosen by the average fighter stat and the throne level. Init must run before the
 * settings getters return the right tiers, because they read the levels Init stores. Purchases go
 * to the server. Only a non-error answer marks the item bought and raises the matching event, and
 * the caller's callback runs in every case.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.ServerInteraction;
using Sh.ServerInteraction.Commands;
using Sh.Settings;
using Sh.Utils.Log;
using static Sh.Settings.MercenaryByFighterStat.Types;

namespace Sh.Crusade
{
	/// <summary>
	/// A spell on sale in the campaign shop. A spell that is not consumable is sold once.
	/// </summary>
	public class CrusadeSpellShopItem
	{
		private readonly SpellsByThrone.Types.Spell _settings;
		private bool _isBought;

		public CrusadeSpellShopItem(SpellsByThrone.Types.Spell settings, bool isBought)
		{
			_settings = settings;
			_isBought = isBought;
		}

		public int Id { get { return _settings.Id; } }

		public int SpellId { get { return _settings.SpellId; } }

		public int GetSpellCount()
		{
			return _settings.Count;
		}

		public int GetPriceInDiamonds()
		{
			return _settings.Diamonds;
		}

		public bool IsSoldOut()
		{
			// A consumable spell stays on sale after it is bought: a bought non-consumable spell
			// reports sold out, a bought consumable one does not.
			return _isBought && !_settings.Consumable;
		}

		public void SetIsBought()
		{
			_isBought = true;
		}
	}

	/// <summary>
	/// The campaign shop: mercenaries for the squad's fighter level and spells for the throne
	/// level, with what was bought already.
	/// </summary>
	public class CrusadeShopManager
	{
		private int _throneLevel;
		private int _avgFighterStat;

		public event Action SpellBought;
		public event Action MercenaryBought;

		/// <summary>
		/// By shop slot id.
		/// </summary>
		public Dictionary<int, CrusadeMercenaryShopItem> Mercenaries { get; private set; }

		/// <summary>
		/// By spell good id.
		/// </summary>
		public Dictionary<int, CrusadeSpellShopItem> Spells { get; private set; }

		public CrusadeShopManager()
		{
			Mercenaries = new Dictionary<int, CrusadeMercenaryShopItem>();
			Spells = new Dictionary<int, CrusadeSpellShopItem>();
		}

		public void Init(int throneLevel, int avgFighterStat, bool isPromo, IEnumerable<CrusadeMercenaryEntry> mercenaries, IEnumerable<int> boughtSpellGoodIds)
		{
			// Stored first, because both settings getters called below read these fields.
			_throneLevel = throneLevel;
			_avgFighterStat = avgFighterStat;

			var slots = GetMercenaryShopSettings().CategoriesList.SelectMany(category => category.SlotsList).ToList();
			Mercenaries = new Dictionary<int, CrusadeMercenaryShopItem>();
			foreach (var mercenary in mercenaries)
			{
				var slot = slots.FirstOrDefault(item => item.SlotId == mercenary.SlotId);
				if (slot == null)
				{
					// A mercenary whose slot is missing from the current settings tier is logged
					// and left out of the shop.
					Logger.Error("CrusadeShopManager.Init no settings for mercenary slot " + mercenary.SlotId);
					continue;
				}
				// If a slot id repeats, the last entry wins.
				Mercenaries[mercenary.SlotId] = new CrusadeMercenaryShopItem(mercenary, slot, isPromo);
			}

			var bought = new HashSet<int>(boughtSpellGoodIds);
			// A good listed in several categories gives one item, built from its first entry. It
			// starts bought when its id is among the bought good ids.
			Spells = GetSpellShopSettings().CategoriesList
				.SelectMany(category => category.SpellsList)
				.GroupBy(spell => spell.Id)
				.ToDictionary(group => group.Key, group => new CrusadeSpellShopItem(group.First(), bought.Contains(group.Key)));
		}

		public MercenaryByFighterStat GetMercenaryShopSettings()
		{
			return DataHelper.Crusade.GetMercenaryShopSettings(_avgFighterStat);
		}

		public SpellsByThrone GetSpellShopSettings()
		{
			return DataHelper.Crusade.GetSpellShopSettings(_throneLevel);
		}

		public bool HasPromoMercenaryAvailable()
		{
			// A diamond price of zero marks a free item.
			return Mercenaries.Values.Any(item => !item.IsBought && item.GetPriceInDiamonds() == 0);
		}

		public bool HasPromoSpellsAvailable()
		{
			return Spells.Values.Any(item => !item.IsSoldOut() && item.GetPriceInDiamonds() == 0);
		}

		/// <summary>
		/// onComplete runs when the server has answered, bought or not; the new unit comes with the
		/// server's buy response.
		/// </summary>
		public void BuyMercenary(CrusadeMercenaryShopItem item, Action onComplete)
		{
			// A transport error only calls onComplete: the item stays unbought and no event fires.
			CrusadeCommands.BuyCrusadeMercenary(item.SlotId, response =>
			{
				if (response.Type != BaseResponse.Types.Type.ERROR)
				{
					// The item is marked before the event fires, so handlers reading the shop
					// already see it bought.
					item.SetIsBought();
					if (MercenaryBought != null)
					{
						MercenaryBought();
					}
				}
				onComplete();
			}, error => onComplete());
		}

		public void BuySpell(CrusadeSpellShopItem item, Action onComplete)
		{
			CrusadeCommands.BuyCrusadeSpell(item.Id, response =>
			{
				if (response.Type != BaseResponse.Types.Type.ERROR)
				{
					item.SetIsBought();
					if (SpellBought != null)
					{
						SpellBought();
					}
				}
				onComplete();
			}, error => onComplete());
		}
	}
}
