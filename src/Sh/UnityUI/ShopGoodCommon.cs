/*
 * Shows one shop good in the carousel. It picks a content view by the good's content type and
 * creates one per type from a prefab list, keeps it cached and reuses it, and shows only one at a
 * time. Each Init switches the active content, refreshes it with the good, and copies its name,
 * description, background state and best-choice flag into the common frame. The active content's
 * ViewRefreshed event drives the background and bonus view updates. The info button either calls
 * the good's own handler or flips the slot between its content side and its description side.
 */
using Sh.Settings;
using Sh.UnityUI;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System.Linq;

namespace Sh.UnityUI
{
	public class ShopGoodCommon : CarouselItem<ShopCarouselData>
	{
		[SerializeField] private BackgroundStates _background;
		[SerializeField] private RectTransform _descriptionHolder;
		[SerializeField] private Text _nameLabel;
		[SerializeField] private Text _descriptionLabel;
		[SerializeField] private RectTransform _contentHolder;
		/// <summary>
		/// There must be a prefab for every content type that can appear; a missing one makes the
		/// First lookup throw.
		/// </summary>
		[SerializeField] private List<BaseShopGoodContent> _contentPrefabs;
		[SerializeField] private GameObject _infoButton;
		[SerializeField] private GameObject _bestChoice;
		[SerializeField] private GameObject _bestChoiceMover;

		[SerializeField] private List<BonusView> _bonusViews;

		public override ShopCarouselData Data { get; protected set; }

		public RectTransform Rect { get; private set; }

		/// <summary>
		/// One content instance per type for the life of this slot.
		/// </summary>
		private readonly Dictionary<ShopGoodContentType, BaseShopGoodContent> _contentCache = new Dictionary<ShopGoodContentType, BaseShopGoodContent>();

		/// <summary>
		/// Kept for OnInfoClicked, which flips IsTurned on it and assigns it back to Data.
		/// </summary>
		private ShopCarouselData _dataTmp;
		private BaseShopGoodContent _currentContent;
		private ShopGoodBonusViewController _bonusViewController;

		private BaseShopGoodContent GetOrCreateContent(ShopGoodContentType shopGoodContentType)
		{
			if (_contentCache.ContainsKey(shopGoodContentType)) return _contentCache[shopGoodContentType];

			BaseShopGoodContent shopGoodContent = Instantiate(_contentPrefabs.First(element => element.GetShopGoodType() == shopGoodContentType));
			shopGoodContent.transform.SetParent(_contentHolder, false);
			_contentCache.Add(shopGoodContentType, shopGoodContent);
			return shopGoodContent;
		}

		protected void Awake()
		{
			Rect = GetComponent<RectTransform>();
			_bonusViewController = new ShopGoodBonusViewController(GetComponent<RectTransform>(), _bestChoiceMover, _bonusViews);
		}

		public override void Init(ShopCarouselData data)
		{
			_dataTmp = data;
			Data = data;
			_bonusViewController.SetData(data);
			
			// The object is named after the good; Clear resets it when the slot is emptied.
			gameObject.name = Data.ShopGood.GetTutorialShopGoodObjectName();

			_contentHolder.gameObject.SetActive(!Data.IsTurned);
			_descriptionHolder.gameObject.SetActive(Data.IsTurned);

			_infoButton.SetActive(data.ShopGood.HasInfoButton());

			// The previous content is hidden and unsubscribed first, so a content no longer shown
			// can't change this slot's background or bonus view.
			if (_currentContent != null)
			{
				_currentContent.gameObject.SetActive(false);
				_currentContent.ViewRefreshed -= CurrentContentOnViewRefreshed;
			}
			_currentContent = GetOrCreateContent(Data.ShopGood.GetShopGoodType());
			_currentContent.gameObject.SetActive(true);
			_currentContent.ViewRefreshed += CurrentContentOnViewRefreshed;

			// Must come before the name and description reads, since content views such as the
			// chest one load their data in PrepareData during Refresh.
			_currentContent.Refresh(Data.ShopGood);

			_nameLabel.text = _currentContent.GetLocalizedName();
			RectTransform descriptionRect = _descriptionLabel.GetComponent<RectTransform>();
			// Diamond goods get a bottom offset of 25 on the description label; all other types
			// get 271.
			descriptionRect.offsetMin = Data.ShopGood.GetShopGoodType() == ShopGoodContentType.Diamond ? new Vector2(25f, 25f) : new Vector2(25f, 271f);
			_descriptionLabel.text = _currentContent.GetLocalizedLongDescription();
			
			_background.SetState(_currentContent.GetBackgroundState());

			_bestChoice.SetActive(Data.ShopGood.IsBestChoice());
        }

		/// <summary>
		/// Runs on each ViewRefreshed from the active content, so background and bonus view follow
		/// state changes without a new Init.
		/// </summary>
		private void CurrentContentOnViewRefreshed()
		{
			BackgroundStateView state = _currentContent.GetBackgroundState();
			_background.SetState(state);

			_currentContent.RefreshBonusView(_bonusViewController);
		}

		public override void Clear()
		{
			gameObject.name = "ShopGood_unknown";
		}

		public void OnSlotClicked()
		{
			Data.ShopGood.TryPurchase();
		}

		public void OnInfoClicked()
		{
			if (_dataTmp.ShopGood.HasOwnInfoButtonHandler())
			{
				_dataTmp.ShopGood.HandleInfoButton();
			}
			else
			{
				// Flipping IsTurned swaps the visible holder: turned shows the description,
				// unturned shows the content.
				_dataTmp.IsTurned = !_dataTmp.IsTurned;
				Data = _dataTmp;
				
				_descriptionHolder.gameObject.SetActive(Data.IsTurned);
				_contentHolder.gameObject.SetActive(!Data.IsTurned);
			}
			
		}

		[System.Serializable]
		private struct BackgroundStates
		{
			public Image Background;
			public Image GradientLeft;
			public Image GradientRight;

			public BackgroundState ActiveState;
			public BackgroundState InactiveState;
			public BackgroundState BonusState;
			public BackgroundState ClanGiftState;

			/// <summary>
			/// A value with no case here leaves the current sprite and colours unchanged.
			/// </summary>
			public void SetState(BackgroundStateView state)
			{
				switch (state)
				{
					case BackgroundStateView.Default:
						SetActiveState();
						break;
					case BackgroundStateView.Disabled:
						SetInactiveState();
						break;
					case BackgroundStateView.Bonus:
						SetBonusState();
						break;
					case BackgroundStateView.ClanGift:
						SetClanGiftState();
						break;
				}
			}
			
			private void SetClanGiftState()
			{
				Background.sprite = ClanGiftState.BackgroundSprite;
				// Both gradient sides always get the same colour.
				GradientLeft.color = GradientRight.color = ClanGiftState.GradientColor;
			}

			private void SetActiveState()
			{   
				Background.sprite = ActiveState.BackgroundSprite;
				GradientLeft.color = GradientRight.color = ActiveState.GradientColor;
			}

			private void SetInactiveState()
			{
				Background.sprite = InactiveState.BackgroundSprite;
				GradientLeft.color = GradientRight.color = InactiveState.GradientColor;
			}
			
			private void SetBonusState()
			{
				Background.sprite = BonusState.BackgroundSprite;
				GradientLeft.color = GradientRight.color = BonusState.GradientColor;
			}
		}

		[System.Serializable]
		private struct BackgroundState
		{
			public Sprite BackgroundSprite;
			public Color GradientColor;
		}
		
		
		public enum BackgroundStateView
		{
			Default,
			Disabled,
			Bonus,
			ClanGift,
		}

		[System.Serializable]
		public struct BonusView
		{
			public BonusViewType type;
			public ShopGoodBonusView view;
		}
		
		/// <summary>
		/// Used as the key in each BonusView entry passed to the bonus view controller.
		/// </summary>
		public enum BonusViewType
		{
			Type_A,
			Type_B,
			Type_C,
			Type_D,
		}
	}
}
