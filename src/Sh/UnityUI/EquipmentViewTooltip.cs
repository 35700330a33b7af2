/*
 * Describes an item's custom equipment view by its tier and lets the player revert it. Init stores
 * the item, the optional unit and the revert flag, which the click handler reads later. The click
 * sends a revert command and applies the same revert locally, either to the unit's slot or to the
 * storage copy. It then puts the removed view back into storage as a one-count candidate and
 * announces the item swap.
 */
using Sh.Settings;
using Sh.Storage;
using Sh.Units;

namespace Sh.UnityUI
{
	using UnityEngine;
	using UnityEngine.UI;

	public class EquipmentViewTooltip : BaseTooltip
	{
		[SerializeField]
		private Text _label;
	
		[SerializeField]
		private Button _button;

		private StoredEquipment _storedEquipment;
		private Unit _unit;

		private bool _canRevert;
		
		public void Init(StoredEquipment equipment, Unit unit, bool canRevert)
		{
			_storedEquipment = equipment;
			_unit = unit;
			_canRevert = canRevert;
			
			// Items whose custom view cannot be changed get the unique wording and all others get
			// the common one; both are filled with the localized tier name.
			var isUnique = !equipment.CanChangeCustomView();
			var equipmentView = DataHelper.EquipmentData.GetEquipmentView(_storedEquipment.GetCustomViewId());
			var tierData = DataHelper.EquipmentData.GetEquipmentTier(equipmentView.TierId);
			var tierName = Localization.Get(tierData.Name);

			var description = Localization.Get(isUnique ? "LID.EquipmentView.Description.Unique$1" : "LID.EquipmentView.Description.Common$1", tierName);
			_label.text = description;
			_button.gameObject.SetActive(_canRevert);
		}

		public void OnRevertEquipmentViewClicked()
		{
			if (!_canRevert)
			{
				return;
			}
			
			// Looked up before any revert call, so the candidate returned to storage below is
			// built from the view id as it was read before reverting.
			var origEquipmentView = DataHelper.EquipmentData.GetEquipmentView(_storedEquipment.GetCustomViewId());

			StoredEquipment itemToRemove, itemToAdd;
			if (_unit != null)
			{
				var unitEquipment = _unit.GetEquipmentContainer().GetEquipment(_storedEquipment.GetEquipmentType());
				ServerInteraction.ItemCommand.SendRevertEquipmentViewFromUnit(unitEquipment.Unit, unitEquipment.GetEquipmentType(),
					unitEquipment.Index);
				
				itemToRemove = unitEquipment.StoredEquipmentCandidate;
				unitEquipment.RevertEquipmentView();
				itemToAdd = unitEquipment.StoredEquipmentCandidate;
				_unit.VisualController.SetDirty();
			}
			else if (_storedEquipment.Index != StoredItemIndex.Invalid)
			{
				// The storage copy is removed, reverted and added again, and the added result,
				// cast back to equipment, is what listeners receive as the replacement.
				ServerInteraction.ItemCommand.SendRevertEquipmentViewFromStorage((int)_storedEquipment.Index);
				itemToRemove = _storedEquipment;
				Game.Instance.Location.Storage.Remove(_storedEquipment.Index, 1);
				_storedEquipment.RevertEquipmentView();
				itemToAdd = (StoredEquipment)Game.Instance.Location.Storage.Add(_storedEquipment);
			}
			else
			{
				Utils.Log.Logger.Error("Wrong equipmentView state!");
				Hide();
				return;
			}

			var newEquipmentView = Sh.Storage.StoredItemFactory.CreateEquipmentViewCandidate(origEquipmentView, 1);
			Game.Instance.Location.Storage.Add(newEquipmentView);
			Game.Instance.Location.Storage.DispatchItemReplaced(itemToRemove, itemToAdd);
			Hide();
		}
	}
}
