/*
 * Fills the power inputs from a live unit or from a unit entry, so the base class can sum unit and
 * equipment power.
 */
using System.Collections.Generic;
using System.Linq;
using Sh.Restrictions;
using Sh.Restrictions.Context;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI;
using Sh.Units.Stats;

namespace Sh.Units.Power
{
	public class UnitsPowerDataProvider : PowerDataProvider
	{
		public UnitsPowerDataProvider(Unit unit, bool withoutEquipments, IBattleDataProvider dataProvider) : base(dataProvider)
		{
			_defaultItems = unit.GetDefaultEquipmentContainer().Select(item => item.EquipmentEntry).ToList();
			// With withoutEquipments set, the equipment list is empty, so equipment power is 0,
			// and the stats come from Clone(false) instead of the unit's own stats object.
			_equipments = withoutEquipments ? new List<EquipmentEntry>() : unit.GetEquipmentContainer().GetUsefulItems().Select(item => item.EquipmentEntry).ToList();
			_stats = withoutEquipments ? unit.GetStats().Clone(false) : unit.GetStats();
		}
		public UnitsPowerDataProvider(UnitEntry unit, IBattleDataProvider dataProvider) : base(dataProvider)
		{
			_defaultItems = unit.BaseEquipmentsList;

			List<EquipmentEntry> allEquipments = unit.SlotsList.Select(item => item.Equipment).ToList();
			_equipments = new List<EquipmentEntry>();
			UnitEntryRestrictionContext entryRestrictionContext = new UnitEntryRestrictionContext(unit);
			// Only slotted items whose merged restrictions pass for this entry count toward
			// equipment power; items that fail are left out.
			foreach (EquipmentEntry baseEquipment in allEquipments)
			{
				var restrictions = EquipmentRestrictionsHelper.GetMergedRestrictions(baseEquipment);
				var restrictionsCollection = new RestrictionsCollection(restrictions);
				if (restrictionsCollection.Check(entryRestrictionContext))
				{
					_equipments.Add(baseEquipment);
				}
			}

			// Stats are built from the entry using the provider's stat and gemstone data, because
			// no live unit is available here.
			_stats = UnitStats.CreateFromEntry(unit, _dataProvider.StatData, _dataProvider.GemstonesData);
		}
	}
}
