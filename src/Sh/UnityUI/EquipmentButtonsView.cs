/*
 * Shows the row of action buttons under an equipment view. Visibility, sprites, colors, texts and
 * the price all come from the IEquipmentButtonsController passed to Init. The Try handlers forward
 * clicks to that same controller, so Init must run before any of them. Awake creates the purchase
 * button inside its holder once, and both Init and GetPurchaseButton rely on it.
 * PrepareForSpecialButtonsContent is a different setup: it shows the root but hides the standard
 * buttons container, leaving room for other content.
 */
using Sh.UnityUI;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	public class EquipmentButtonsView : MonoBehaviour
	{
		[SerializeField]
		private GameObject _root;
		[SerializeField]
		private VerticalLayoutGroup _dialogLayout;
		[SerializeField]
		private Button _changeItemsButton;
		[SerializeField]
		private Image _changeItemsButtonImage;
		[SerializeField]
		private Text _changeItemsButtonLabel;
		public Sprite GreenButtonSprite;
		public Sprite YellowButtonSprite;
		[SerializeField]
		private Button _disenchantItemButton;
		[SerializeField]
		private RectTransform _buyButtonHolder;
		[SerializeField]
		private GameObject _buttonsContainer;
		[SerializeField]
		private Button _useButton;
		[SerializeField]
		private Button _removeButton;
		private IEquipmentButtonsController _controller;
		private BuyShopGoodEntityButton _buyButton;

		protected void Awake()
		{
			_buyButton = Main.Instance.GuiFactory.CreateGuiInParent<BuyShopGoodEntityButton>(_buyButtonHolder);
		}

		public IEquipmentButtonsController Controller => _controller;

		public void Init(IEquipmentButtonsController controller)
		{
			_controller = controller;
			bool rootVisible = controller.IsRootVisible();
			_root.SetActive(rootVisible);
			if (!rootVisible)
			{
				// With the root hidden, a bottom padding of 20 takes the place of the row. The
				// visible branch sets it back to 0, because the shared layout keeps whatever value
				// the last Init or PrepareForSpecialButtonsContent left.
				_dialogLayout.padding.bottom = 20;
				return;
			}
			_dialogLayout.padding.bottom = 0;
			_changeItemsButton.gameObject.SetActive(controller.IsChangeEquipmentsVisible());
			_changeItemsButtonImage.sprite = controller.IsChangeButtonGreen() ? GreenButtonSprite : YellowButtonSprite;
			_changeItemsButtonImage.color = controller.GetChangeItemsButtonColor();
			_changeItemsButtonLabel.text = controller.GetChangeItemsButtonLocalizedText();
			_disenchantItemButton.gameObject.SetActive(controller.IsDisenchantButtonVisible());
			if (controller.IsDisenchantButtonVisible())
			{
				// A visible disenchant button is only desaturated when the throne room level does
				// not allow disenchanting. It stays clickable, so clicks still reach
				// TryDisenchantHandler.
				Desaturation.SetEnabled(_disenchantItemButton.gameObject, !controller.IsDisenchantAllowedByThroneRoomLevel());
			}
			_buyButtonHolder.gameObject.SetActive(controller.IsPurchaseButtonVisible());
			// The price is set even when the holder is hidden, so the button already holds current
			// values if a later Init shows it.
			_buyButton.SetPrice(controller.GetPurchaseButtonResourceType(), controller.GetPurchaseButtonPriceValue());
			_useButton.gameObject.SetActive(controller.IsUseButtonVisible());
			_removeButton.gameObject.SetActive(controller.IsRemoveButtonVisible());
		}

		public void PrepareForSpecialButtonsContent()
		{
			_dialogLayout.padding.bottom = 0;
			_root.SetActive(true);
			_buttonsContainer.SetActive(false);
		}

		public BuyShopGoodEntityButton GetPurchaseButton() => _buyButton;

		public bool TryChangeItemsHandler() => _controller.TryChangeItemsHandler();

		public bool TryDisenchantHandler() => _controller.TryDisenchantHandler();

		public bool TryUseEquipment() => _controller.TryUseEquipment();

		public bool TryRemoveEquipment() => _controller.TryRemoveEquipment();
	}
}
