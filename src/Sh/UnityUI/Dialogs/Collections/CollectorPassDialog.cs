/*
 * Shows a reward-list good as a collector's pass: its icon, one slot per reward, and a buy button
 * created once in Awake inside its holder. Init destroys the previous slots before building new
 * ones, so it can be called again on the same dialog.
 */
using System.Collections.Generic;
using Sh.Shop.ShopGoods;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Collections
{
	/// <summary>
	/// Purchase info of a collector's pass: its icon, what it gives and the buy button.
	/// </summary>
	public class CollectorPassDialog : BaseDialog, IPurchaseInfoDialog
	{
		[SerializeField] private Image _icon;
		[SerializeField] private RectTransform _rewardsContainer;
		[SerializeField] private RectTransform _buyButtonHolder;
		[SerializeField] private RectTransform _customContentHolder;

		private BuyShopGoodEntityButton _buyButton;
		private readonly List<BaseRewardSlot> _slots = new List<BaseRewardSlot>();

		protected void Awake()
		{
			// The button is created before any Init, so GetPurchaseButton returns it even if Init
			// has not run.
			_buyButton = Main.Instance.GuiFactory.CreateGuiInParent<BuyShopGoodEntityButton>(_buyButtonHolder);
		}

		public void Init(RewardListGoodEntity collectorsPass)
		{
			collectorsPass.GetIconApplier().Apply(_icon);
			foreach (var slot in _slots)
			{
				Destroy(slot.gameObject);
			}
			_slots.Clear();
			_slots.AddRange(RewardSlotGenerator.CreateRewards(collectorsPass.Rewards));
			foreach (var slot in _slots)
			{
				slot.transform.SetParent(_rewardsContainer, false);
			}
		}

		public BuyShopGoodEntityButton GetPurchaseButton()
		{
			return _buyButton;
		}

		public void HideOnPurchase()
		{
			Hide();
		}

		/// <summary>
		/// Custom content takes the buy button's place.
		/// </summary>
		public void SetCustomContent(Transform content)
		{
			// Turns on the custom holder and hides the buy holder, so only the custom content
			// remains where the buy button was.
			_customContentHolder.gameObject.SetActive(true);
			content.SetParent(_customContentHolder, false);
			_buyButtonHolder.gameObject.SetActive(false);
		}
	}
}
