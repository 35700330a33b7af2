using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs
{
	/// <summary>
	/// Purchase info of an auto-clicker sold in a special shop (portal, festival): what it is, how
	/// long it works and the buy button.
	/// </summary>
	public class AutoClickerPortalPurchaseInfoDialog : BaseDialog, IPurchaseInfoDialog
	{
		[SerializeField] private Text _header;
		[SerializeField] private Text _name;
		[SerializeField] private Text _description;
		[SerializeField] private Text _duration;
		[SerializeField] private Image _icon;
		[SerializeField] private RectTransform _buyButtonHolder;
		[SerializeField] private RectTransform _customContentHolder;

		private BuyShopGoodEntityButton _buyButton;
		private IAutoClickerGoodViewData _data;

		protected void Awake()
		{
			_buyButton = Main.Instance.GuiFactory.CreateGuiInParent<BuyShopGoodEntityButton>(_buyButtonHolder);
		}

		public void Init(IAutoClickerGoodViewData data)
		{
			_data = data;
			_header.text = Localization.Get(data.GetPurchaseHeaderLid());
			_name.text = Localization.Get(data.GetNameLid());
			_description.text = Localization.Get(data.GetPurchaseDescriptionLid());
			_duration.text = DateUtils.FormatSeconds(data.GetWorkingSeconds(), 2);
			_icon.sprite = Main.Instance.ResourcesManager.Icons.Get(data.GetIcon());
			_buyButtonHolder.gameObject.SetActive(!data.IsLockedForSale());
		}

		/// <summary>
		/// While a store purchase of a modal good is in progress, back does not close the dialog.
		/// </summary>
		public override bool IsHandleBackForbidden()
		{
			return _data != null && _data.IsViewMustBeModalWhilePurchaseInProgress() && ShopManager.DiamondPurchaseInProgress;
		}

		public BuyShopGoodEntityButton GetPurchaseButton()
		{
			return _buyButton;
		}

		public void HideOnPurchase()
		{
			Hide();
		}

		public void SetCustomContent(Transform content)
		{
			_customContentHolder.gameObject.SetActive(true);
			content.SetParent(_customContentHolder, false);
			_buyButtonHolder.gameObject.SetActive(false);
		}
	}
}
