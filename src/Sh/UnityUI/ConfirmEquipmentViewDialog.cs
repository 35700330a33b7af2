/*
 * Asks the user to confirm applying a stored equipment view to a unit. Init asks the unit's
 * equipment container which equipment would take the view. If the unit is null or there is no such
 * equipment, it logs an error and hides. Otherwise it stores the view and the unit, and shows a
 * message naming the view and that equipment in its rarity color. OnConfirmClicked then applies
 * the view through the same container and needs Init to have succeeded first.
 */
using Sh.Storage;
using Sh.UnityUI.GuiSystem;
using Sh.Units;
using Sh.Utils;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	public class ConfirmEquipmentViewDialog : BaseDialog
	{
		[SerializeField]
		private Text _descriptionLabel;
		private Unit _acceptor;
		private StoredEquipmentView _equipmentView;

		public void Init(StoredEquipmentView equipmentView, Unit acceptor)
		{
			string message;
			UnitEquipment currentEquipment;
			// The null check runs first, so GetCandidateToUseCustomView is never called on a
			// missing unit.
			if (acceptor == null || (currentEquipment = acceptor.GetEquipmentContainer().GetCandidateToUseCustomView(equipmentView, out message)) == null)
			{
				Sh.Utils.Log.Logger.Error("bad confirm equipment view");
				Hide(true);
				return;
			}
			_acceptor = acceptor;
			_equipmentView = equipmentView;
			StoredEquipment newViewHolder = currentEquipment.StoredEquipmentCandidate;
			string ownerFormat = $"<color=#00BBCAFF>{_equipmentView.GetName()}</color>";
			string viewHolderFormat = $"<color=#{ColorUtility.ToHtmlStringRGBA(RarityColors.TextOnWhiteBg[newViewHolder.GetRarity()])}>{newViewHolder.GetName()}</color>";
			_descriptionLabel.text = Localization.Get("LID.EquipmentView.Confirm$1$2", ownerFormat, viewHolderFormat);
		}

		public void OnConfirmClicked()
		{
			if (_acceptor.GetEquipmentContainer().TryApplyEquipmentView(_equipmentView))
			{
				Main.Instance.GuiManager.TryPerformActionOnActiveDialog(delegate(UnitInfoDialog unitInfoDialog)
				{
					unitInfoDialog.PlayApplyEquipmentView(_equipmentView);
				});
			}
			// The dialog hides whether the apply succeeded or not; only success triggers the
			// playback on an open UnitInfoDialog.
			Hide(false);
		}
	}
}
