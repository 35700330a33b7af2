using Sh.CommanderPath;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	/// <summary>
	/// The bottom of an item's info dialog opened from the commander path: the node's price and
	/// the button that unlocks it, or the mark that it is already bought.
	/// </summary>
	public class CommanderPathItemPurchaseContent : MonoBehaviour
	{
		[SerializeField] private PriceSlotsComponent _price;
		[SerializeField] private Button _buyButton;
		[SerializeField] private GameObject _purchasedMark;

		private CommanderPathController.CommanderPathNodeWrapper _node;
		private IDialogWithBottomContent _dialog;

		public static void Decorate(IDialogWithBottomContent dialog, CommanderPathController.CommanderPathNodeWrapper node)
		{
			var content = Main.Instance.GuiFactory.CreateGui<CommanderPathItemPurchaseContent>();
			content.Init(dialog, node);
			dialog.SetCustomContent(content.transform);
		}

		private void Init(IDialogWithBottomContent dialog, CommanderPathController.CommanderPathNodeWrapper node)
		{
			_dialog = dialog;
			_node = node;
			bool canBuy = !node.IsPurchased && node.IsAvailableForPurchase && !node.IsPurchasing;
			if (_price != null)
			{
				_price.gameObject.SetActive(!node.IsPurchased);
				if (!node.IsPurchased)
					_price.Init(node.GetPrice());
			}
			if (_buyButton != null)
			{
				_buyButton.gameObject.SetActive(!node.IsPurchased);
				_buyButton.interactable = canBuy;
			}
			if (_purchasedMark != null)
				_purchasedMark.SetActive(node.IsPurchased);
		}

		public void OnBuyClick()
		{
			if (_node == null || _node.IsPurchased || !_node.IsAvailableForPurchase)
				return;
			_node.Unlock(() => _dialog.Hide(false));
		}
	}
}
