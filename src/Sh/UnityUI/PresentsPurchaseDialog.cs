/*
 * Present-purchase dialog view: a controller fills labels and panels through setters, feeds the
 * three carousels (resources, temporary, real purchase) and subscribes to events for description
 * edits, visibility toggling and destruction. The tab strip reports clicks, and each tab setter
 * wraps the caller's handler with ChangeState, which shows that tab's panel and switches between
 * the visibility panel and the real-purchase description. Start opens the Resources tab, and
 * SetDescriptionPanel can later override the description and visibility pair for one selected
 * present.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	public class PresentsPurchaseDialog : BaseDialog
	{
		/// <summary>
		/// Raised after the toggle has updated its graphics, carrying the toggle's new value.
		/// </summary>
		public event Action<bool> OnVisibilityStateChanged;

		/// <summary>
		/// Raised once editing ends, not on each keystroke.
		/// </summary>
		public event Action<string> OnDescriptionChanged;

		public event Action OnDestroyed;

		protected void Awake()
		{
			// Hooked in Awake, before Start selects the first tab.
			_descriptionInputField.onEndEdit.AddListener(OnDescriptionEndEditHandler);
			_changeVisibilityStateToggle.onValueChanged.AddListener(OnVisibilityStateChangedHandler);
		}

		protected void Start()
		{
			// Only the panels are switched here; the tab toggles themselves are not set.
			ChangeState(PresentsTabType.Resources);
		}

		protected void OnDestroy()
		{
			if (OnDestroyed != null)
			{
				OnDestroyed();
			}
		}

		public void SetTitle(string text)
		{
			_titleLabel.text = text;
		}

		public void SetDescriptionPlaceholder(string text)
		{
			_descriptionPlaceHolderLabel.text = text;
		}

		public void SetLifeTimePanelVisible(bool visible)
		{
			_lifeTimePanel.SetActive(visible);
		}

		public void SetLifeTimeDescription(string text)
		{
			_lifeTimeDescriptionLabel.text = text;
		}

		public void SetLifeTime(int seconds)
		{
			// Seconds are formatted through DateUtils.FormatSeconds rather than shown raw.
			_lifeTimeLabel.text = DateUtils.FormatSeconds(seconds, 2);
		}

		public void SetAdditionalPresentPanelVisible(bool visible)
		{
			_additionalPresentPanel.SetActive(visible);
		}

		public void SetAdditionalPresentText(string text)
		{
			_additionalPresentLabel.text = text;
		}

		public void SetSendPresentHandler(string text, Action clickHandler)
		{
			_sendCurrentPresentButtonLabel.text = text;
			// The Action is wrapped in a lambda because onClick takes a UnityAction.
			_sendCurrentPresentButton.onClick.AddListener(() => { clickHandler(); });
		}

		public void SetSendPresentText(string text)
		{
			_sendCurrentPresentButtonLabel.text = text;
		}

		public void SetRecipientName(string text)
		{
			_recipientNameLabel.text = text;
		}

		public void SetCurrentPresentName(string text)
		{
			_currentPresentNameLabel.text = text;
		}

		public void SetChangeVisibilityDescription(string text)
		{
			_changeVisibilityDescriptionLabel.text = text;
		}

		public void SetRealPurchaseDesription(string text)
		{
			_realPurchaseDescriptionLabel.text = text;
		}

		public void SetSelectElementHandler(Action<IPresentData> onSelect)
		{
			// One handler serves all three carousels, so the callback cannot tell which tab the
			// selection came from.
			_resourcesPresentsCarousel.SetSelectElementHandler(onSelect);
			_temporaryPresentsCarousel.SetSelectElementHandler(onSelect);
			_realPurchasePresentsCarousel.SetSelectElementHandler(onSelect);
		}

		public void SetPresentsForResources(IList<IPresentData> presents)
		{
			_resourcesPresentsCarousel.RefreshWithNewData(presents, CarouselRefreshStrategy.RememberRectIndex);
		}

		public void SetPresentsForRealPurchase(IList<IPresentData> presents)
		{
			_realPurchasePresentsCarousel.RefreshWithNewData(presents, CarouselRefreshStrategy.RememberRectIndex);
		}

		public void SetPresentsTemporary(IList<IPresentData> presents)
		{
			_temporaryPresentsCarousel.RefreshWithNewData(presents, CarouselRefreshStrategy.RememberRectIndex);
		}

		public void TrySelectPresentForResources(IPresentData data)
		{
			_resourcesPresentsCarousel.TrySelectVisibleItemByData(data);
		}

		public void SetTabsVisible(PresentsTabType tab, bool visible)
		{
			_tabs.SetVisible(tab, visible);
		}

		public void SetResourcesTabClickHandler(Action clickHandler)
		{
			// The caller's handler runs first, then ChangeState; with a null handler, += on null
			// yields the ChangeState lambda alone.
			clickHandler += () => { ChangeState(PresentsTabType.Resources); };
			_tabs.SetResourcesClickHandler(clickHandler);
		}

		public void SetRealPurchaseTabClickHandler(Action clickHandler)
		{
			clickHandler += () => { ChangeState(PresentsTabType.RealPurchase); };
			_tabs.SetRealPurchaseClickHandler(clickHandler);
		}

		public void SetTemporaryTabClickHandler(Action clickHandler)
		{
			clickHandler += () => { ChangeState(PresentsTabType.Temporary); };
			_tabs.SetTemporaryClickHandler(clickHandler);
		}

		public void SetDescriptionPanel(IPresentData present)
		{
			// A null present leaves both elements as they are.
			if (present == null) return;
			// A present with a reward shows the real-purchase description instead of the
			// visibility panel, whatever tab is open.
			if (present.GetReward() != null)
			{
				_realPurchaseDescriptionLabel.gameObject.SetActive(true);
				_changeVisibilityPanel.SetActive(false);
			}
			else
			{
				_realPurchaseDescriptionLabel.gameObject.SetActive(false);
				_changeVisibilityPanel.SetActive(true);
			}
		}

		private void OnDescriptionEndEditHandler(string text)
		{
			if (OnDescriptionChanged != null)
			{
				OnDescriptionChanged(text);
			}
		}

		private void OnVisibilityStateChangedHandler(bool state)
		{
			// The graphics holder follows the toggle before subscribers are told.
			_visibilityStateGraphicsHolder.SetActive(state);
			if (OnVisibilityStateChanged != null)
			{
				OnVisibilityStateChanged(state);
			}
		}

		private void ChangeState(PresentsTabType tabType)
		{
			_resourcesPanel.SetActive(tabType == PresentsTabType.Resources);
			_temporaryPanel.SetActive(tabType == PresentsTabType.Temporary);
			_realPurchasePanel.SetActive(tabType == PresentsTabType.RealPurchase);
			// The visibility panel appears on the Resources and Temporary tabs; the real-purchase
			// description appears only on RealPurchase.
			_changeVisibilityPanel.SetActive(tabType != PresentsTabType.RealPurchase);
			_realPurchaseDescriptionLabel.gameObject.SetActive(tabType == PresentsTabType.RealPurchase);
		}

		#region Fields

		[SerializeField] private Text _titleLabel;
		[SerializeField] private Text _recipientNameLabel;
		[SerializeField] private Text _currentPresentNameLabel;
		[SerializeField] private GameObject _visibilityStateGraphicsHolder;
		[SerializeField] private Text _changeVisibilityDescriptionLabel;
		[SerializeField] private Toggle _changeVisibilityStateToggle;
		[SerializeField] private GameObject _changeVisibilityPanel;
		[SerializeField] private Text _realPurchaseDescriptionLabel;
		[SerializeField] private InputField _descriptionInputField;
		[SerializeField] private Text _descriptionPlaceHolderLabel;
		[SerializeField] private GameObject _lifeTimePanel;
		[SerializeField] private Text _lifeTimeDescriptionLabel;
		[SerializeField] private Text _lifeTimeLabel;
		[SerializeField] private GameObject _additionalPresentPanel;
		[SerializeField] private Text _additionalPresentLabel;
		[SerializeField] private Button _sendCurrentPresentButton;
		[SerializeField] private Text _sendCurrentPresentButtonLabel;
		[SerializeField] private PresentsWithRewardPurchaseCarousel _resourcesPresentsCarousel;
		[SerializeField] private PresentsWithRewardPurchaseCarousel _temporaryPresentsCarousel;
		[SerializeField] private PresentsWithRewardPurchaseCarousel _realPurchasePresentsCarousel;
		[SerializeField] private GameObject _resourcesPanel;
		[SerializeField] private GameObject _temporaryPanel;
		[SerializeField] private GameObject _realPurchasePanel;
		[SerializeField] private PresentsPurchaseTabs _tabs;

		#endregion
	}
}
