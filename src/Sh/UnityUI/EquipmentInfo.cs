/*
 * Draws one equipment item by asking an IEquipmentInfoController for its data and for a
 * sub-controller for each area, then initialising the matching view with it. Init stores the
 * controller and the owning dialog, then calls Refresh, which redraws every area and finally hands
 * this component to the controller's AfterInit. The click handlers pass the action to the buttons
 * view and hide the dialog only when that action reports it went ahead. Share instead opens a
 * share-to-chat dialog for the item's entry.
 */
using Sh.UI;
using Sh.UnityUI.Dialogs.ShareToChat;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	/// <summary>
	/// The info block of one equipment item: its slot, name, rarity, main stat, stats, wearing
	/// restrictions, abilities, gemstones and buttons, each drawn by its existing view from the
	/// sub-controller that the given IEquipmentInfoController hands out.
	/// </summary>
	public class EquipmentInfo : MonoBehaviour
	{
		[SerializeField] private Text _nameLabel;
		[SerializeField] private RectTransform _slotHolder;
		[SerializeField] private InventoryItem _slotPrefab;
		[SerializeField] private EquipmentRarityView _rarityView;
		[SerializeField] private EquipmentUniqueView _uniqueView;
		[SerializeField] private EquipmentMainStatView _mainStatView;
		[SerializeField] private EquipmentStatsView _statsView;
		[SerializeField] private EquipmentRestrictionsView _restrictionsView;
		[SerializeField] private EquipmentUselessView _uselessView;
		[SerializeField] private EquipmentGemstonesStatsView _gemstonesView;
		[SerializeField] private EquipmentButtonsView _buttonsView;
		[SerializeField] private RectTransform _abilitiesContainer;
		[SerializeField] private DefaultAbilityDescriptionFactory _abilityDescriptionFactory;

		private IEquipmentInfoController _controller;
		private BaseDialog _dialog;
		private InventoryItem _slot;

		public IEquipmentInfoController Controller => _controller;

		public EquipmentUniqueView UniqueView => _uniqueView;

		public EquipmentButtonsView ButtonsView => _buttonsView;

		/// <summary>
		/// The dialog is hidden when a button's action goes ahead.
		/// </summary>
		public void Init(IEquipmentInfoController controller, BaseDialog dialog)
		{
			_controller = controller;
			_dialog = dialog;
			// Refresh reads _controller, so a Refresh called before Init fails on a null
			// controller.
			Refresh();
		}

		/// <summary>
		/// Redraws every view from the controller's current data.
		/// </summary>
		public void Refresh()
		{
			EquipmentDataProvider data = _controller.GetData();
			// The slot object is created on the first refresh and reused after that; later
			// refreshes only set its content again through InitSlot.
			if (_slot == null)
			{
				_slot = Instantiate(_slotPrefab, _slotHolder, false);
			}
			_controller.InitSlot(_slot);
			_nameLabel.text = _controller.GetLocalizedName();
			_rarityView.Init(data);
			_uniqueView.Init(data);
			_mainStatView.Init(_controller.GetMainStatController());
			_statsView.Init(_controller.GetStatsController());
			// The restrictions view and the useless view are both fed from this one restrictions
			// controller.
			IEquipmentRestrictionsController restrictions = _controller.GetRestrictionsController();
			_restrictionsView.Init(restrictions);
			_uselessView.Init(restrictions);
			// The old ability views are destroyed before new ones are added, so repeated refreshes
			// don't pile up duplicates.
			UIUtils.DestroyChildren(_abilitiesContainer);
			_controller.GetAbilitiesController().InitView(_abilityDescriptionFactory, _abilitiesContainer);
			_gemstonesView.Init(_controller.GetGemstonesController());
			_buttonsView.Init(_controller.GetButtonsController());
			// AfterInit runs last, so the controller sees every view already initialised.
			_controller.AfterInit(this);
		}

		public BuyShopGoodEntityButton GetPurchaseButton() => _buttonsView.GetPurchaseButton();

		public void OnChangeItemsClicked() => HideIf(_buttonsView.TryChangeItemsHandler());

		public void OnDisenchantClicked() => HideIf(_buttonsView.TryDisenchantHandler());

		public void OnUseClicked() => HideIf(_buttonsView.TryUseEquipment());

		public void OnRemoveClicked() => HideIf(_buttonsView.TryRemoveEquipment());

		public void OnShareClicked()
		{
			var dialog = Main.Instance.GuiManager.ShowDialog<Sh.UnityUI.Dialogs.ShareToChat.ShareToChatDialog>();
			dialog.Init(new ShareEquipmentController(_controller.GetData().ActualEquipment.Entry, _buttonsView.Controller.GetShareButtonsType()));
		}

		private void HideIf(bool done)
		{
			// When no dialog was given, or the Try handler returns false, the action's result is
			// ignored and nothing is hidden.
			if (done && _dialog != null)
			{
				_dialog.Hide(false);
			}
		}
	}
}
