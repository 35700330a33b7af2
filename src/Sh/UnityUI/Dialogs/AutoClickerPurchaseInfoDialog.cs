/*
 * Fills the purchase dialog of an auto clicker good: name, long description, icon and up to three
 * contract rows. A contract row is shown only when the good has a purchase description for its
 * index. Its text is the purchase wording when a contract can be concluded and the extend wording
 * otherwise. OnContractClick rebuilds the same three descriptions from the good, hides the dialog
 * and completes the chosen purchase.
 */
using Sh.ResourceLoading.Icons;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs
{
	/// <summary>
	/// The auto clicker's offer: its name, description and icon, and its three contracts, each
	/// with its terms; a contract's button buys it.
	/// </summary>
	public class AutoClickerPurchaseInfoDialog : BaseDialog, IPurchaseInfoDialog
	{
		[System.Serializable]
		public class ContractView
		{
			public GameObject Root;
			public Text Description;
			public PriceView Price;
		}

		[SerializeField] private Text _name;
		[SerializeField] private Text _description;
		[SerializeField] private Image _icon;
		/// <summary>
		/// A fourth or later row is always hidden, because there are only three purchase
		/// descriptions.
		/// </summary>
		[SerializeField] private ContractView[] _contracts = new ContractView[0];
		[SerializeField] private BuyShopGoodEntityButton _buyButton;
		[SerializeField] private Transform _customContentHolder;

		private AutoClickerGoodEntity _good;

		public void Init(AutoClickerGoodEntity good)
		{
			_good = good;
			if (_name != null)
				_name.text = good.GetLocalizedName();
			if (_description != null)
				_description.text = good.GetLocalizedLongDescription();
			if (_icon != null)
				RawIconLoader.Load(_icon, good.GetIconName(), null);
			var purchases = new[] { good.GetFirstPurchaseDescription(), good.GetSecondPurchaseDescription(), good.GetThirdPurchaseDescription() };
			for (int i = 0; i < _contracts.Length; i++)
			{
				ContractView view = _contracts[i];
				bool shown = i < purchases.Length && purchases[i] != null;
				view.Root.SetActive(shown);
				if (!shown)
					continue;
				view.Description.text = good.CanConcludeContract()
					? purchases[i].GetLocalizedPurchaseDescription()
					: purchases[i].GetLocalizedExtendDescription();
				// Only the first entry of the price collection is shown, since the loop breaks
				// after it.
				foreach (var price in purchases[i].GetPrice())
				{
					view.Price.Init(price.Key, price.Value, true);
					break;
				}
			}
		}

		/// <summary>
		/// An index out of range, or one with no purchase description, is ignored.
		/// </summary>
		public void OnContractClick(int index)
		{
			if (_good == null)
				return;
			var purchases = new[] { _good.GetFirstPurchaseDescription(), _good.GetSecondPurchaseDescription(), _good.GetThirdPurchaseDescription() };
			if (index < 0 || index >= purchases.Length || purchases[index] == null)
				return;
			Hide(false);
			_good.CompletePurchase(purchases[index]);
		}

		public BuyShopGoodEntityButton GetPurchaseButton()
		{
			return _buyButton;
		}

		public void HideOnPurchase()
		{
			Hide(true);
		}

		public void SetCustomContent(Transform content)
		{
			if (_customContentHolder != null)
				content.SetParent(_customContentHolder, false);
		}
	}
}
