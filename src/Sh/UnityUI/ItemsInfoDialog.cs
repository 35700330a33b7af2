using System;
using Sh.CommanderPath;
using Sh.Settings;
using Sh.Storage;
using Sh.UnityUI.Dialogs.Gemstones;
using Sh.Units;
using UnityEngine;

namespace Sh.UnityUI
{
	/// <summary>
	/// Info dialog of an equipment item: one EquipmentInfo block for the item and, when an
	/// alternative (the unit's item of the same slot) is given, a second block to compare. Shop
	/// goods get the purchase button; decorators add bottom content through SetCustomContent.
	/// </summary>
	public class ItemsInfoDialog : BaseDialog, IPurchaseInfoDialog
	{
		[SerializeField] private EquipmentInfo _equipmentInfoPrefab;
		[SerializeField] private RectTransform _mainContainer;
		[SerializeField] private RectTransform _alternativeContainer;
		[SerializeField] private GameObject _buttonsHolder;
		[SerializeField] private RectTransform _customContentHolder;

		private EquipmentInfo _mainInfo;
		private EquipmentInfo _alternativeInfo;

		/// <summary>
		/// Raised once the item's views are built.
		/// </summary>
		public event Action OnDialogInitComplete;

		public void Init(StoredItem item, bool showShareButton = false, bool isShortMode = false)
		{
			Show(new StoredEquipmentInfoController((StoredEquipment)item, null, null, showShareButton, isShortMode), null);
		}

		/// <summary>
		/// An item of a storage or unit slot; the alternative, if any, is shown beside it.
		/// </summary>
		public void Init(InventoryItem item, InventoryItem alternativeItem)
		{
			StoredEquipment equipment = item.TryGetEquipment();
			StoredEquipment alternative = alternativeItem != null ? alternativeItem.TryGetEquipment() : null;
			Unit unit = item.Unit ?? (alternativeItem != null ? alternativeItem.Unit : null);
			IEquipmentInfoController alternativeController = alternative != null
				? new StoredEquipmentInfoController(alternative, unit, equipment, false, false)
				: null;
			Show(new StoredEquipmentInfoController(equipment, unit, alternative, true, false), alternativeController);
		}

		/// <summary>
		/// An item of a battle's unit: shown for information only.
		/// </summary>
		public void Init(StoredItem item, Sh.ServerInteraction.BattleUnit unit)
		{
			Init(item, false, true);
		}

		public void Init(EquipmentTemplate template)
		{
			Init(CreateCandidate(template), false, true);
		}

		public void Init(CommanderPathController.CommanderPathNodeWrapper node)
		{
			if (node.IsEquipmentTemplate)
			{
				Init(node.GetEquipmentTemplate());
				return;
			}
			Init(StoredItemFactory.CreateEquipmentCandidate(node.GetReward().GetExtension(Sh.ServerInteraction.EquipmentReward.Ext).Equipment), false, true);
		}

		public void Init(EquipmentGoodEntity good)
		{
			var controller = new StoredEquipmentInfoController(good.GetStoredEquipmentCandidate(), null, null, false, true);
			controller.Price = good.GetPrice();
			Show(controller, null);
		}

		public void Init(GeneratedEquipmentGoodEntity good)
		{
			var controller = new StoredEquipmentInfoController(CreateCandidate(good.GetTemplate()), null, null, false, true);
			controller.Price = good.GetPrice();
			Show(controller, null);
			_mainInfo.UniqueView.SetGemstonesRange(good.GetGemstoneSlots());
		}

		public void Init(EquipmentData data)
		{
			Show(new StoredEquipmentInfoController(data.Equipment, data.Unit, null, true, false), null);
		}

		/// <summary>
		/// Redraws the shown items, e.g. after a rune or gemstone changed them.
		/// </summary>
		public void UpdateView()
		{
			if (_mainInfo != null)
			{
				_mainInfo.Refresh();
			}
			if (_alternativeInfo != null)
			{
				_alternativeInfo.Refresh();
			}
		}

		private void Show(IEquipmentInfoController controller, IEquipmentInfoController alternativeController)
		{
			_customContentHolder.gameObject.SetActive(false);
			_mainInfo = Instantiate(_equipmentInfoPrefab, _mainContainer, false);
			_mainInfo.Init(controller, this);
			_alternativeContainer.gameObject.SetActive(alternativeController != null);
			if (alternativeController != null)
			{
				_alternativeInfo = Instantiate(_equipmentInfoPrefab, _alternativeContainer, false);
				_alternativeInfo.Init(alternativeController, this);
			}

			if (OnDialogInitComplete != null)
			{
				OnDialogInitComplete();
			}
		}

		private static StoredEquipment CreateCandidate(EquipmentTemplate template)
		{
			return StoredItemFactory.CreateEquipmentCandidate(new EquipmentEntry(template.EquipmentId, template.TierId, _parameters: template.ParametersList));
		}

		public new void Hide(bool forceHide = false)
		{
			base.Hide(forceHide);
		}

		public BuyShopGoodEntityButton GetPurchaseButton() => _mainInfo.GetPurchaseButton();

		public void HideOnPurchase()
		{
			Hide(true);
		}

		public void SetCustomContent(Transform content)
		{
			_buttonsHolder.SetActive(false);
			_customContentHolder.gameObject.SetActive(true);
			content.SetParent(_customContentHolder, false);
		}
	}
}
