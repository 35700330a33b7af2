/*
 * Storage dialog that shows the inventory page with no unit selected under a localized title. When
 * it is destroyed outside application quit, it hides any active item info or craft piece info
 * dialog so they do not outlive it.
 */
using Sh.Units;
using Sh.UnityUI.Dialogs.SpellFactories;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs {
	public class StorageDialog : BaseDialog {
		[SerializeField] InventoryPageControl _inventoryManagement;
		[SerializeField] Text _title;
		[SerializeField] RectTransform _giveoutPanelTransform;

		private void Awake() {
		}

		public override void BaseInit(Sh.UnityUI.GuiSystem.DialogsManager manager) {
			base.BaseInit(manager);
			_title.text = Localization.Get("LID.RoomStorage");
			_inventoryManagement.SetUnit(null);
			UIItemInfoController.ResetItemsList();
		}

		protected void OnDestroy()
		{
			if (!Main.Instance.IsApplicationQuiting) {
				Main.Instance.GuiManager.TryPerformActionOnActiveDialog<ItemsInfoDialog>(dialog => {
					dialog.Hide(false);
				});

				Main.Instance.GuiManager.TryPerformActionOnActiveDialog<CraftPieceInfoDialog>(dialog => {
					dialog.Hide(false);
				});
			}
		}
	}
}
