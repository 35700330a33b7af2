using System.Collections;
using System.Collections.Generic;
using Sh.ServerInteraction;
using Sh.Settings;

namespace Sh.Units
{
	/// <summary>
	/// The items a unit is born with (its base equipments): they are always shown and are never
	/// taken off, unlike the slots of UnitEquipmentContainer.
	/// </summary>
	public class UnitDefaultEquipmentContainer : IEnumerable<UnitEquipment>
	{
		private readonly List<UnitEquipment> _equipments = new List<UnitEquipment>();

		public static UnitEquipment Create(int equipmentId, int tierId)
		{
			return UnitEquipment.LoadDefault(new EquipmentEntry(equipmentId, tierId));
		}

		public void Load(UnitEntry entry)
		{
			_equipments.Clear();
			foreach (var equipmentEntry in entry.BaseEquipmentsList)
				_equipments.Add(UnitEquipment.LoadDefault(equipmentEntry));
		}

		public void Add(int equipmentId, int tierId)
		{
			_equipments.Add(Create(equipmentId, tierId));
		}

		public IEnumerator<UnitEquipment> GetEnumerator()
		{
			return _equipments.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
