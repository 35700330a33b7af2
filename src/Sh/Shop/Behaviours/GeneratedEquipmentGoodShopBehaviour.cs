/*
 * Keeps, per shop good id, the equipment template the server generated for that good, and lets a
 * generated good be shown or bought only once it has one. ProcessState replaces the whole map from
 * a server list and raises a state change. OnRecreateSession empties the map, so generated goods
 * stay hidden until the next list arrives. Goods of other kinds are never blocked here.
 */
using System.Collections.Generic;
using Sh.ServerInteraction;
using Sh.Settings;

namespace Sh
{
	/// <summary>
	/// Equipment goods whose item the server generates: such a good is shown once its item is known.
	/// </summary>
	public class GeneratedEquipmentGoodShopBehaviour : BaseShopBehaviour
	{
		private readonly Dictionary<int, EquipmentTemplate> _templates = new Dictionary<int, EquipmentTemplate>();

		public GeneratedEquipmentGoodShopBehaviour(IShop shop, ShopEventsDispatcher.Mutable eventsDispatcher) : base(shop, eventsDispatcher)
		{
		}

		public void ProcessState(IList<GeneratedEquipmentGoodEntry> entries)
		{
			// Clearing first makes any good missing from the new list hidden again; when an id
			// appears twice, the later entry wins.
			_templates.Clear();
			foreach (var entry in entries)
			{
				_templates[entry.ShopGoodId] = entry.Equipment;
			}
			EventsDispatcher.CallStateChanged();
		}

		public EquipmentTemplate GetEquipmentTemplate(IShopGoodEntity shopGood)
		{
			EquipmentTemplate template;
			// Null when the server has sent no item for this good.
			return _templates.TryGetValue(shopGood.GetId().AsInt(), out template) ? template : null;
		}

		public override void OnRecreateSession()
		{
			_templates.Clear();
		}

		public override bool CanPerformPurchase(IShopGoodEntity shopGood)
		{
			return IsVisibleShopGood(shopGood);
		}

		public override bool IsVisibleShopGood(IShopGoodEntity shopGood)
		{
			return !(shopGood is GeneratedEquipmentGoodEntity) || _templates.ContainsKey(shopGood.GetId().AsInt());
		}
	}
}
