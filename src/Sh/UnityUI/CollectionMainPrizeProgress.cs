/*
 * Shows progress toward the collection set's main prize and the state of its bonus chest. Init
 * stores the set manager, subscribes to its progress and collectors-pass events and draws once;
 * each event then redraws either the whole widget or only the reward area. RefreshContent chooses
 * between the progress bar and the completed state with its buttons. RefreshRewards rebuilds the
 * prize slot and sets glows, marks, chain and greying from the collected flags. The take button
 * collects the prize, while chest clicks open a chest info dialog whose bottom depends on the
 * collectors pass. OnDestroy removes every subscription made in Awake and Init.
 */
using Sh.Collections;
using Sh.Collections.Data;
using Sh.UI;
using Sh.UnityUI;
using Sh.UnityUI.Dialogs.Chests;
using Sh.UnityUI.Dialogs.Collections.ChestBottomContents;
using Sh.UnityUI.Dialogs.Components;
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.UI;
using Image = UnityEngine.UI.Image;
using GlobalReward = Sh.ServerInteraction.CollectionsEntry.Types.GlobalReward;

namespace Sh.UnityUI
{
	public class CollectionMainPrizeProgress : MonoBehaviour
	{
		[SerializeField] private RectTransform _inProgressStateContainer;
		[SerializeField] private RectTransform _completedStateContainer;

		[SerializeField] private RectTransform _mainRewardContainer;
		[SerializeField] private Image _additionalChestIcon;
		[SerializeField] private Image _additionalChestGlow;
		
		[SerializeField] private ProgressBars.BaseProgressBar _progress;
		[SerializeField] private Text _progressValue;
		[SerializeField] private RectTransform _takeButton;
		[SerializeField] private RectTransform _additionalRewardButton;
		[SerializeField] private RectTransform _completedContainer;
		[SerializeField] private RectTransform _rewardGlow;
		[SerializeField] private RectTransform _rewardSlotGlow;
		[SerializeField] private RectTransform _additionalRewardTakenMark;
		[SerializeField] private RectTransform _lockChain;
		[SerializeField] private Button _fakeTutorialButton;
		[SerializeField] private CanvasGroup _progressBackgroundCanvasGroup;
		[SerializeField] private RectTransform _rewardsTakenMark;

		private ICollectionSetManager _manager;

		protected void Awake()
		{
			// The placeholder tutorial button is visible only while a tutorial is running and is
			// hidden once the tutorial ends.
			_fakeTutorialButton.gameObject.SetActive(Main.Instance.Session.Tutorial.IsUnderAnyTutorial());
			Main.Instance.Session.Tutorial.OnEndTutorial += OnEndTutorial;
		}

		private void OnEndTutorial()
		{
			_fakeTutorialButton.gameObject.SetActive(false);
		}

		public void Init(ICollectionSetManager manager)
		{
			_manager = manager;

			// These subscriptions must match the unsubscriptions in OnDestroy, otherwise the
			// manager keeps calling into a destroyed widget.
			_manager.GetProgress().CollectionHarvested += OnCollectionHarvested;
			_manager.GetProgress().FullProgressRewardHarvested += Refresh;
			_manager.GetProgress().GlobalRewardChanged += OnGlobalRewardChanged;
			_manager.GetCollectorsPass().CollectorsPassStateChanged += Refresh;

			Refresh();
		}

		private void OnCollectionHarvested(CardsCollection obj)
		{
			Refresh();
		}

		private void OnGlobalRewardChanged()
		{
			RefreshRewards();
		}

		private void Refresh()
		{
			RefreshContent();
			RefreshRewards();
		}

		/// <summary>
		/// The completed state appears once the harvested collection count reaches the count needed
		/// for the full reward; before that the progress bar and its text are shown instead.
		/// </summary>
		private void RefreshContent()
		{
			var readyToShow = _manager.GetProgress().GetTotalAnyHarvestedCollectionsCount() >=
			                  _manager.Data.GetTotalCollectionsCountForFullReward();
			var isCollectedGlobalReward = _manager.GetProgress().IsFullRewardCollected();
			var isCollectedBonusReward = _manager.GetCollectorsPass().IsBonusRewardCollectedForFullReward();

			_inProgressStateContainer.gameObject.SetActive(!readyToShow);
			_completedStateContainer.gameObject.SetActive(readyToShow);

			if (readyToShow)
			{
				// Take stays visible while the main prize is uncollected, or while the collectors
				// pass is enabled and its bonus is still uncollected. With the prize collected and
				// no pass, the additional reward button appears instead.
				_takeButton.gameObject.SetActive(!isCollectedGlobalReward ||
				                                 (_manager.GetCollectorsPass().IsCollectorsPassEnabled() &&
				                                 !isCollectedBonusReward));
				_additionalRewardButton.gameObject.SetActive(isCollectedGlobalReward &&
				                                             !_manager.GetCollectorsPass().IsCollectorsPassEnabled());
				_completedContainer.gameObject.SetActive(isCollectedGlobalReward && isCollectedBonusReward);
			}
			else
			{
				// For example, 7 harvested out of 10 required fills the bar to 7 of 10 and shows
				// "7/10".
				var maxValue = _manager.Data.GetTotalCollectionsCountForFullReward();
				var value = _manager.GetProgress().GetTotalAnyHarvestedCollectionsCount();
				_progress.SetProgress(maxValue, value);
				_progressValue.text = $"{StringUtils.FormatInt(value)}/{StringUtils.FormatInt(maxValue)}";
			}
		}

		private void RefreshRewards()
		{
			// The prize slot is rebuilt on every refresh, so later greying is applied to a fresh
			// slot.
			InitReward();

			var readyToShow = _manager.GetProgress().GetTotalAnyHarvestedCollectionsCount() >=
			                  _manager.Data.GetTotalCollectionsCountForFullReward();
			var isCollectedGlobalReward = _manager.GetProgress().IsFullRewardCollected();
			var isCollectedBonusReward = _manager.GetCollectorsPass().IsBonusRewardCollectedForFullReward();

			var chest = _manager.Data.GetBonusChestForFullReward();
			_additionalChestIcon.sprite = Main.Instance.ResourcesManager.Icons.Get(chest.Icon);

			// The reward glow needs the prize to be both reachable and uncollected, while the slot
			// glow depends only on it being uncollected.
			_rewardGlow.gameObject.SetActive(readyToShow && !isCollectedGlobalReward);
			_rewardSlotGlow.gameObject.SetActive(!isCollectedGlobalReward);

			// The chain stays on the bonus chest for as long as the collectors pass is not
			// enabled.
			_lockChain.gameObject.SetActive(!_manager.GetCollectorsPass().IsCollectorsPassEnabled());

			_additionalChestGlow.gameObject.SetActive(!isCollectedBonusReward);
			_additionalRewardTakenMark.gameObject.SetActive(isCollectedBonusReward);

			Desaturation.SetDesaturated(_additionalChestIcon.gameObject, isCollectedBonusReward);

			// The taken mark and greying are only switched on here. When the bonus reward is also
			// collected, the progress background is dimmed to half opacity.
			if (isCollectedGlobalReward)
			{
				Desaturation.SetDesaturated(_mainRewardContainer.gameObject, true);
				_rewardsTakenMark.gameObject.SetActive(true);

				if (isCollectedBonusReward)
				{
					_progressBackgroundCanvasGroup.alpha = 0.5f;
				}
			}
		}

		private void InitReward()
		{
			// Removing the Desaturation component, which DestroyImmediate does within this call,
			// clears greying left from an earlier refresh.
			_mainRewardContainer.DestroyChildren();
			var desaturationComponent = _mainRewardContainer.GetComponent<Desaturation>();
			if (desaturationComponent != null)
				DestroyImmediate(desaturationComponent);

			var globalReward = _manager.GetProgress().GlobalReward;

			BaseRewardSlot rewardSlot;

			// The actual reward is shown only after harvesting, if the server supplied one.
			// Otherwise an equipment template built from the preview is shown.
			if (globalReward.IsHarvested && globalReward.Reward != null)
			{
				rewardSlot = RewardSlotGenerator.CreateReward(globalReward.Reward,
					SlotVisualOptions.CollectionMainReward);
				rewardSlot.transform.SetParent(_mainRewardContainer, false);
			}
			else
			{
				rewardSlot = RewardSlotGenerator.CreateEquipmentTemplate(globalReward.RewardPreview,
					SlotVisualOptions.CollectionMainReward);
				rewardSlot.transform.SetParent(_mainRewardContainer, false);
			}

			rewardSlot.name = "CollectionMainPrize";

			var uniqueView = _manager.GetFullRewardUniqueView();
			// The unique-item dialog opens on click only when the manager provides a unique view
			// for the full reward.
			if (uniqueView != null)
				rewardSlot.SetUniqueClickHandler(s => ShowUniqueItemDialog(globalReward, uniqueView));
		}

		private void ShowUniqueItemDialog(GlobalReward reward, Sh.Settings.UniqueItemView uniqueView)
		{
			var dialog = Main.Instance.GuiManager.ShowDialog<UniqueItemDialog>();
			dialog.Init(reward, uniqueView);
			CollectionMainPrizeUniqueItemContent.Decorate(dialog, reward.IsHarvested);
		}

		public void OnTakeButtonClicked()
		{
			_manager.GetProgress().CollectFullReward();
		}

		public void OnAdditionalButtonClicked()
		{
			ShowAdditionalChest();
		}

		public void OnChestClicked()
		{
			ShowAdditionalChest();
		}

		/// <summary>
		/// With the pass enabled, the bottom shows pass text until the bonus is collected and is
		/// hidden afterwards. Without the pass, a custom offer panel and chains are shown.
		/// </summary>
		private void ShowAdditionalChest()
		{
			var chestData = _manager.Data.GetBonusChestForFullReward();
			var info = Main.Instance.GuiManager.ShowDialog<ChestContentInfoDialog>();
			info.InitChestInfo(chestData);

			if (_manager.GetCollectorsPass().IsCollectorsPassEnabled())
			{
				if (!_manager.GetCollectorsPass().IsBonusRewardCollectedForFullReward())
				{
					ChestBottomContentWithText.Decorate(info, Localization.Get("LID.Collection.ChestContent.MainReward.WithPass"));
				}
				else
				{
					info.HideBottom();
				}
			}
			else
			{
				var bottomOferContent = Main.Instance.GuiFactory.CreateGui<CollectionFullRewardChestBottomContent>();
				bottomOferContent.Init(info, _manager);
				info.SetCustomContent(bottomOferContent.transform);
				info.ShowChains();
			}
		}

		/// <summary>
		/// The manager check covers a widget destroyed before Init, when no manager events were
		/// subscribed.
		/// </summary>
		private void OnDestroy()
		{
			if (_manager != null)
			{
				_manager.GetProgress().CollectionHarvested -= OnCollectionHarvested;
				_manager.GetProgress().FullProgressRewardHarvested -= Refresh;
				_manager.GetCollectorsPass().CollectorsPassStateChanged -= Refresh;
				_manager.GetProgress().GlobalRewardChanged -= OnGlobalRewardChanged;
			}

			Main.Instance.Session.Tutorial.OnEndTutorial -= OnEndTutorial;
		}
	}
}
