/*
 * Shows one present in a purchase carousel, either as a loaded icon or as a reward slot built by
 * an injected factory, and fills in its price and reserved-count badge from the present data.
 * SetRewardViewFactory has to be called before Init for a reward slot to appear, and Clear hands
 * that slot back through the release callback. Clicks on the reward slot open an info dialog only
 * while this item is centred; otherwise they fall through to the button handler set with
 * SetClickHandler.
 */
namespace Sh.UnityUI
{
	using ResourceLoading.Icons;
	using Settings;
	using System;
	using Dialogs.Premium;
	using ServerInteraction;
	using Portal;
	using UnityEngine;
	using UnityEngine.UI;
	using Utils.Log;

	public class PresentPurchasePreviewWithReward : CarouselItem<IPresentData>, IPresentPurchasePreview
	{
		/// <summary>
		/// Looked up once and cached; the scroller reads it to measure this item's world centre.
		/// </summary>
		public RectTransform rectTransform { get { return _rectTransform ?? (_rectTransform = GetComponent<RectTransform>()); } }

		public override IPresentData Data { get; protected set; }

		private Func<Reward, BaseRewardSlot> _rewardViewFactory;
		private Action<BaseRewardSlot> _releaseRewardView;
		/// <summary>
		/// Kept only so Clear can pass it to the release callback.
		/// </summary>
		private BaseRewardSlot _currentRewardView;

		protected void Awake()
		{
			// The item starts hidden behind the throbber until an icon finishes loading.
			EnableThrobber();
			gameObject.AddComponent<ScrollScaler>();
		}

		private bool IsCenterItem()
		{
			// Centre test by scale: a local x scale of 1.0 counts as centred, 0.9 does not.
			return rectTransform.localScale.x > 0.95f;
		}

		/// <summary>
		/// Passed to the reward slot beside the click handler; it gives false for centred resource
		/// and premium slots, and the plain centre test otherwise.
		/// </summary>
		private bool IsCenterItemNew(BaseRewardSlot slot)
		{
			if (IsCenterItem() && slot is ResourceRewardSlot)
			{
				return false;
			}
			if (IsCenterItem() && slot is PremiumRewardSlot)
			{
				return false;
			}
			return IsCenterItem();
		}

		public void SetRewardViewFactory(Func<Reward, BaseRewardSlot> rewardViewFactory, Action<BaseRewardSlot> releaseRewardView)
		{
			_rewardViewFactory = rewardViewFactory;
			_releaseRewardView = releaseRewardView;
		}

		public override void Init(IPresentData data)
		{
			Data = data;
			var presents = Main.Instance.Session.Presents;
			// Content priority: a non-empty purchase icon from the proto wins, then a reward, then
			// the data's own icon name.
			if (!string.IsNullOrEmpty(Data.ToProto().PurchaseIcon))
			{
				InitAsIcon(Data.ToProto().PurchaseIcon);
			}
			else if (Data.GetReward() != null)
			{
				InitAsReward();
			}
			else
			{
				InitAsIcon(Data.GetIconName());
			}

			var realPurchase = Data.GetRealPurchasePrice();
			var reservedItemsCount = presents.GetReservedPresentsCount(Data);
			// A real-money price is always shown; a resources price only when nothing is reserved,
			// so with reserved items and no real price the price view is left untouched.
			if (realPurchase != null)
			{
				_priceView.SetPrice(realPurchase);
			}
			else
			{
				if (reservedItemsCount == 0)
				{
					_priceView.SetPrice(Data.GetResourcesPrice());
				}
			}

			// With 2 reserved presents the price panel is hidden and the badge shows the count;
			// with 0 the price shows and the badge is hidden.
			_pricePanel.SetActive(reservedItemsCount == 0);
			
			_countLabel.text = StringUtils.FormatInt(reservedItemsCount);
			_countHolder.SetActive(reservedItemsCount > 0);
		}

		private void EnableThrobber()
		{
			_iconImage.enabled = false;
			_throbber.SetActive(true);
		}

		private void SetIcon(string iconName)
		{
			EnableThrobber();
			// The callback reveals the image only after loading finishes, so the throbber stays up
			// until then.
			RawIconLoader.Load(_iconImage, iconName, () =>
			{
				_iconImage.enabled = true;
				_iconImage.preserveAspect = true;
				_throbber.SetActive(false);
			});
		}

		private void InitAsIcon(string iconName)
		{
			_rewardContent.SetActive(false);
			_iconContent.SetActive(true);
			if (!string.IsNullOrEmpty(iconName))
			{
				SetIcon(iconName);
			}
			else
			{
				// With no icon name the throbber is left showing and no load is started.
				EnableThrobber();
			}
		}

		private void InitAsReward()
		{
			_rewardContent.SetActive(true);
			_iconContent.SetActive(false);
			var reward = Data.GetReward();
			// If no factory has been set, the reward area is activated but stays empty.
			if (reward != null && _rewardViewFactory != null)
			{
				var rewardView = _rewardViewFactory(reward);
				// Passing false keeps the slot's local layout under the holder instead of its
				// world position.
				rewardView.transform.SetParent(_rewardHolder, false);
				rewardView.SetAdditionalClickHandler(SomeClickHandler, IsCenterItemNew);

				_currentRewardView = rewardView;
			}
		}

		/// <summary>
		/// Only the centred item opens a dialog; clicks on side items fall through to the button.
		/// </summary>
		private void SomeClickHandler(BaseRewardSlot slot)
		{
			if (slot is ResourceRewardSlot && IsCenterItem())
			{
				var rawReward = Data.GetReward().GetExtension<ResourcesReward>(ResourcesReward.Ext);
				var infoProvider = new ResourcePresentRewardInfoProvider(rawReward);
				Main.Instance.GuiManager.ShowDialog<RandomResourcesInfoDialog>().Init(infoProvider);
			}
			else if (slot is PremiumRewardSlot && IsCenterItem())
			{
				var rawReward = Data.GetReward().GetExtension<PremiumReward>(PremiumReward.Ext);
				var dialog = Main.Instance.GuiManager.ShowDialog<PremiumInfoDialog>();
				dialog.Init(rawReward.PremiumId);
				dialog.SetAdvantagesTitleText(Localization.Get("LID.Present.Tooltip.Getting"));
			}
			else
			{
				// Invoke runs whatever listener SetClickHandler registered.
				_button.onClick.Invoke();
			}
		}
		
		public override void Clear()
		{
			// Nulling the reference keeps a second Clear from releasing the same slot again.
			if (_currentRewardView != null && _releaseRewardView != null)
			{
				_releaseRewardView(_currentRewardView);
				_currentRewardView = null;
			}
		}

		public void SetClickHandler(UnityEngine.Events.UnityAction clickHandler)
		{
			// Runtime listeners are replaced so only the latest handler runs; listeners set in the
			// inspector are not removed by RemoveAllListeners.
			_button.onClick.RemoveAllListeners();
			_button.onClick.AddListener(clickHandler);
		}

		#region Fields

		[SerializeField] private RectTransform _rewardHolder;
		[SerializeField] private Button _button;
		[SerializeField] private GameObject _pricePanel;
		[SerializeField] private GameObject _rewardContent;
		[SerializeField] private Image _iconImage;
		[SerializeField] private GameObject _throbber;
		[SerializeField] private GameObject _iconContent;
		[SerializeField] private PortalShopGoodPriceView _priceView;
		[SerializeField] private Text _countLabel;
		[SerializeField] private GameObject _countHolder;
		private RectTransform _rectTransform;

		#endregion
	}
}
