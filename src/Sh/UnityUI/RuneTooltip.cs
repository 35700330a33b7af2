/*
 * Shows the ability a rune grants, scaled by the equipment's magic power, and extracts the rune on
 * request. Extraction sends a server command and applies it locally, either to the unit's slot for
 * the rune group's equipment type or to the storage copy. It then adds a one-count rune candidate
 * to storage, announces the item swap and refreshes an open ItemsInfoDialog.
 */
namespace Sh.UnityUI
{
	using System.Linq;
	using Settings;
	using ServerInteraction;
	using Storage;
	using Sh.Data;
	using UnityEngine;

	public class RuneTooltip : BaseTooltip
	{
		// Serialized params
		[SerializeField]
		private GameObject _buttonContainer;

		[SerializeField]
		private AbilityDescription _abilityDescription;

		// Private params
		private Rune _rune;
		private EquipmentDataProvider _equipmentData;

		public void Init(Rune rune, AbilityEntry disabledAbility, EquipmentDataProvider equipmentData, bool canRemoveRune)
		{
			_rune = rune;
			_equipmentData = equipmentData;
			_abilityDescription.InitWithMagicPower(disabledAbility, EquipmentMagicPowerHelper.Calculate(equipmentData));
			_buttonContainer.SetActive(canRemoveRune);
		}

		public void OnExtractRune()
		{
			StoredEquipment itemToRemove, itemToAdd;
			// Being on a unit takes priority over having a storage copy; if neither holds, the
			// error branch hides the tooltip and nothing is sent.
			if (_equipmentData.IsActualOnUnit)
			{
				var equipmentType = _rune.GetGroup().EquipmentType;
				ItemCommand.SendExtractRuneFromUnit(_equipmentData.Unit.Id, equipmentType);
				var unitEquipment = _equipmentData.Unit.GetEquipmentContainer().FindEquipment(equipmentType);
				itemToRemove = unitEquipment.StoredEquipmentCandidate;
				unitEquipment.ExtractRune();
				itemToAdd = unitEquipment.StoredEquipmentCandidate;
			}
			else if (_equipmentData.ActualEquipment != null)
			{
				ItemCommand.SendExtractRuneFromStorage((int)_equipmentData.ActualEquipment.Index);
				itemToRemove = _equipmentData.ActualEquipment;
				// Uses the same remove, change and re-add order as the equipment view revert, so
				// the re-added item is reported as the replacement.
				Game.Instance.Location.Storage.Remove(itemToRemove.Index, 1);
				itemToRemove.ExtractRune();
				itemToAdd = (StoredEquipment)Game.Instance.Location.Storage.Add(itemToRemove);
			}
			else
			{
				Utils.Log.Logger.Error("Item must be either on unit or in storage and must be an equipment");
				Hide();
				return;
			}

			var newRune = Sh.Storage.StoredItemFactory.CreateRuneCandidate(_rune, 1);
			Game.Instance.Location.Storage.Add(newRune);
			Game.Instance.Location.Storage.DispatchItemReplaced(itemToRemove, itemToAdd);
			Main.Instance.GuiManager.TryPerformActionOnActiveDialog<ItemsInfoDialog>(d => { d.UpdateView(); });
			Hide();
		}
	}
}
