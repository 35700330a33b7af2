/*
 * Hosts one gem item panel and, below it, optional action buttons, clan reward distribution
 * content and custom content. Init picks the serialized panel that matches the data's runtime
 * type, instantiates it under _mainContentParent and lets it decide whether the share button
 * shows. Callers then add buttons or content, and each of these calls reveals its container.
 * UpdateBottomGradient keeps the bottom gradient on whenever the buttons holder or the clan reward
 * area is active.
 */
#region

using System;
using Sh.UnityUI.Dialogs.ShareToChat;
using Sh.UnityUI.GuiSystem;
using UnityEngine;
using UnityEngine.UI;

#endregion

namespace Sh.UnityUI.Dialogs.Gemstones.ItemInfo
{
	public class GemItemInfoDialog : BaseDialog, IDistributeClanRewardInfoDialog, IDialogWithBottomContent
	{
		[SerializeField]
		private Transform _mainContentParent;

		[SerializeField]
		private Button _useButton;

		[SerializeField]
		private Button _disenchantButton;

		[SerializeField]
		private Button _removeButton;

		[SerializeField]
		private Button _extractButton;

		[SerializeField]
		private PriceView _extractPrice;

		[SerializeField]
		private GemItemInfoView _gemstonInfoView;

		[SerializeField]
		private GemItemInfoView _gemDustInfoView;

		[SerializeField]
		private GemItemInfoView _gemScrollInfoView;

		[SerializeField]
		private GameObject _shareToChatButton;

		[SerializeField]
		private GameObject _buttonsHolder;

		[SerializeField]
		private DistributeClanRewardInfoContent _distributeClanRewardContentPrefab;

		[SerializeField]
		private RectTransform _distributeClanRewardParent;

		[SerializeField]
		private GameObject _dialogBottomGradient;

		[SerializeField]
		private RectTransform _customContentHolder;

		private GemItemInfoView _currentView;

		/// <summary>
		/// Cleared by DisableShareButton; once it is false, OnShareClicked ignores clicks even if
		/// the view would allow sharing.
		/// </summary>
		private bool _tryShareButtonEnable = true;

		private ShareToChatDialogButtons _buttonsType;

		protected void Awake()
		{
			// Hides any GemItemInfoDialog that is already active when a new one wakes, so the
			// newer dialog takes over from the open one.
			Main.Instance.GuiManager.TryPerformActionOnActiveDialog<GemItemInfoDialog>(dialog => dialog.Hide(false));
		}

		public void Init(GemDragItemData data, ShareToChatDialogButtons buttonsType = ShareToChatDialogButtons.All)
		{
			_buttonsType = buttonsType;
			var gemInfoView = GemInfoViewPrefab(data);
			// With an unsupported data type the dialog gets no panel, and its containers stay as
			// they were in the prefab.
			if (gemInfoView == null)
			{
				return;
			}

			_currentView = Instantiate(gemInfoView);
			_currentView.transform.SetParent(_mainContentParent, false);
			_currentView.Init(data);

			_shareToChatButton.SetActive(_currentView.IsShareToChatButtonVisible());

			// Both optional areas start hidden, and the buttons holder is turned off last, which
			// also recomputes the gradient. The Add methods, SetCustomContent and
			// CreateDistributeClanRewardContent switch them back on afterwards.
			_distributeClanRewardParent.gameObject.SetActive(false);
			_customContentHolder.gameObject.SetActive(false);

			DisableButtonsContainer();
		}

		public void HideShareToChatButton()
		{
			_shareToChatButton.gameObject.SetActive(false);
		}

		public void DisableShareButton()
		{
			_tryShareButtonEnable = false;
			_shareToChatButton.SetActive(false);
		}

		private void DisableButtonsContainer()
		{
			_buttonsHolder.SetActive(false);
			UpdateBottomGradient();
		}

		private void EnableButtonsContainer()
		{
			_buttonsHolder.SetActive(true);
			UpdateBottomGradient();
		}

		private void UpdateBottomGradient()
		{
			_dialogBottomGradient.SetActive(_buttonsHolder.activeSelf || _distributeClanRewardParent.gameObject.activeSelf);
		}

		public void ShowOnCenter()
		{
			transform.localPosition = new Vector3(0, transform.localPosition.y, transform.localPosition.z);
		}

		/// <summary>
		/// Shows the button and its holder and wires the click to run the caller's action and then
		/// hide the dialog, so every action button closes the dialog.
		/// </summary>
		private void SetActiveButton(Button button, Action callback)
		{
			EnableButtonsContainer();
			button.gameObject.SetActive(true);
			button.onClick.AddListener(() =>
			{
				callback();
				Hide(false);
			});
		}

		public void AddUseButton(Action callback)
		{
			SetActiveButton(_useButton, callback);
		}

		public void AddDisenchantButton(Action callback)
		{
			SetActiveButton(_disenchantButton, callback);
		}

		public void AddRemoveButton(Action callback)
		{
			SetActiveButton(_removeButton, callback);
		}

		public void AddExtractButton(Action callback, Settings.Resources extractPrice)
		{
			SetActiveButton(_extractButton, callback);
			// Only the first resource in extractPrice is displayed.
			_extractPrice.Init(extractPrice.ValuesList[0].Type, extractPrice.ValuesList[0].Value, true, true, true);
		}

		public void SetCustomContent(Transform content)
		{
			_customContentHolder.gameObject.SetActive(true);
			_dialogBottomGradient.SetActive(true);
			content.SetParent(_customContentHolder, false);
			EnableButtonsContainer();
		}

		/// <summary>
		/// Maps the data's runtime type to the matching serialized panel: GemstoneData, GemDustData
		/// or GemScrollData. Any other type gives null.
		/// </summary>
		private GemItemInfoView GemInfoViewPrefab(GemDragItemData data)
		{
			if (data is GemstoneData)
			{
				return _gemstonInfoView;
			}

			if (data is GemDustData)
			{
				return _gemDustInfoView;
			}

			if (data is GemScrollData)
			{
				return _gemScrollInfoView;
			}

			return null;
		}

		public void OnShareClicked()
		{
			if (_tryShareButtonEnable && _currentView != null &&
				_currentView.IsShareToChatButtonVisible())
			{
				_currentView.HandleShareToChat(_buttonsType);
			}
		}

		public DistributeClanRewardInfoContent CreateDistributeClanRewardContent()
		{
			_distributeClanRewardParent.gameObject.SetActive(true);
			var distributeClanRewardContent = Instantiate(_distributeClanRewardContentPrefab, _distributeClanRewardParent, false);
			UpdateBottomGradient();

			return distributeClanRewardContent;
		}

		public void HideAfterDistribute()
		{
			Hide(true);
		}
	}
}
