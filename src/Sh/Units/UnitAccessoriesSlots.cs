using System.Collections.Generic;
using System.Linq;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI;

namespace Sh.Units
{
	/// <summary>
	/// A unit's accessory (supply) slots: each opens once the unit's fighter level reaches the
	/// value the slot settings require, and is taken into use (accepted) once the player has seen
	/// it open; the server is told of each accepted slot. Accepted slots come with the unit entry.
	/// </summary>
	public class UnitAccessoriesSlots
	{
		private readonly Unit _unit;
		private readonly List<UnitEntry.Types.EquipmentSlot> _acceptedSlots = new List<UnitEntry.Types.EquipmentSlot>();

		public UnitAccessoriesSlots(Unit unit)
		{
			_unit = unit;
		}

		public static bool IsAccessory(EquipmentType type)
		{
			return type == EquipmentType.SUPPLY_EQUIPMENT_1
				|| type == EquipmentType.SUPPLY_EQUIPMENT_2
				|| type == EquipmentType.SUPPLY_EQUIPMENT_3;
		}

		public void LoadFromEntry(UnitEntry entry)
		{
			_acceptedSlots.Clear();
			_acceptedSlots.AddRange(entry.AcceptedSlotsList);
		}

		/// <summary>
		/// 0 when no setting names the slot, so it is open from the start.
		/// </summary>
		public int GetRequiredStatValue(EquipmentType type, int slotIndex = 0)
		{
			var setting = DataHelper.GetAccessoriesSettings().FirstOrDefault(s =>
				s.EquipmentType == type && (s.HasSlotIndex ? s.SlotIndex : 0) == slotIndex);
			return setting == null ? 0 : setting.RequiredStatValue;
		}

		public bool IsOpen(EquipmentType type, int slotIndex = 0)
		{
			return _unit.GetStats().GetBase(UnitStat.FIGHTER).ExactInt() >= GetRequiredStatValue(type, slotIndex);
		}

		public bool SlotAccepted(EquipmentType type, int slotIndex = 0)
		{
			return _acceptedSlots.Any(s => s.EquipmentType == type && s.SlotIndex == slotIndex);
		}

		public void AcceptSlot(EquipmentType type, int slotIndex)
		{
			if (SlotAccepted(type, slotIndex))
				return;

			_acceptedSlots.Add(new UnitEntry.Types.EquipmentSlot(type, slotIndex));
			var request = new ExtendedGameRequest<AcceptEquipmentSlotRequest>(BaseRequest.Types.Type.ACCEPT_EQUIPMENT_SLOT,
				AcceptEquipmentSlotRequest.Cmd, new AcceptEquipmentSlotRequest(_unit.Id, type, slotIndex));
			ServerConnector.Instance.Send(request);
		}

		/// <summary>
		/// Accepts every accessory slot that is open by now.
		/// </summary>
		public void TryAcceptSlots()
		{
			foreach (var type in new[] { EquipmentType.SUPPLY_EQUIPMENT_1, EquipmentType.SUPPLY_EQUIPMENT_2, EquipmentType.SUPPLY_EQUIPMENT_3 })
			{
				if (IsOpen(type) && !SlotAccepted(type))
					AcceptSlot(type, 0);
			}
		}

		/// <summary>
		/// The assistant points at the first accessory slot that has opened but is not in use yet.
		/// </summary>
		public bool TryShowAssistant(InventoryItem inventoryItem)
		{
			var type = inventoryItem.GetEquipmentType();
			return IsAccessory(type) && IsOpen(type) && !SlotAccepted(type);
		}
	}
}
