using Sh.Clans;
using Sh.Clans.ClanResource;
using Sh.UI;
using Sh.UnityUI.GuiSystem;
using Sh.UnityUI.Dialogs.ClanWars.ClanRewards;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.ClanWars.ResourcePanel
{
	/// <summary>
	/// Showing clan resource progress bar.
	/// </summary>
	public class ClanResourcePanel : MonoBehaviour
	{
		/// <summary>
		/// If we have earned only first reward we want to see more than 30% of progress bar size.
		/// </summary>
		private static float _minVisibleResourceThreshold = 0.3f;

		private static IClanResourceManager Manager
		{
			get { return Main.Instance.Session.ClanManager.GetClanResourceManager(); }
		}

		[SerializeField]
		private ClanResourceRewardSlot _rewardSlotPrefab;
		[SerializeField]
		private Transform _chestsParentTransform;
		[SerializeField]
		private RectTransform _progressBar;
		[SerializeField]
		private RectTransform _progressBarArrow;
		[SerializeField]
		private RectTransform _progressBarArrowContainer;
		[SerializeField]
		private FullResourcePanel _fullResourcePanel;
		[SerializeField]
		private NotFullResourcePanel _notFullResourcePanel;
		[SerializeField]
		private RewardPanel _rewardPanel;
		[SerializeField]
		private GameObject _playerCanPretendOnRewardMark;
		[SerializeField]
		private GameObject _tooltipButton;
		[SerializeField]
		private GameObject _chestButtonGlowEffect;
		[SerializeField]
		private ScrollRect _scroll;

		/// <summary>
		/// Subscriptions are made in Awake and undone in OnDestroy, so the panel updates even while
		/// it is inactive.
		/// </summary>
		protected void Awake()
		{
			Main.Instance.TimeUpdater.TimeStepPerformed += OnTimer;
			Manager.ResourceValueChanged += OnResourceValueChanged;
			Manager.PeriodChanged += FullRefresh;
			Manager.PreviousPeriodRewardGivedOut += OnRewardsGiveout;
		}

		private void OnRewardsGiveout()
		{
			RefreshRewards();
		}

		private void OnResourceValueChanged()
		{
			RefreshProgressBarBlock();
		}

		protected void OnDestroy()
		{
			Main.Instance.TimeUpdater.TimeStepPerformed -= OnTimer;
			Manager.ResourceValueChanged -= OnResourceValueChanged;
			Manager.PeriodChanged -= FullRefresh;
			Manager.PreviousPeriodRewardGivedOut -= OnRewardsGiveout;
		}

		private void OnTimer()
		{
			RefreshTimeLabels();
			// Lets the manager roll over to a new period on the timer; a period change comes back
			// through PeriodChanged into FullRefresh.
			Manager.AutoUpdateIfNeeded();
		}

		/// <summary>
		/// Also used to refresh panel after period changing.
		/// </summary>
		private void FullRefresh()
		{
			_playerCanPretendOnRewardMark.SetActive(Manager.PlayerCanPretendForRewardInNextPeriod());
			RefreshRewards();
			RefreshProgressBarBlock();
		}

		private void RefreshRewards()
		{
			if (Manager.HasPreviousPeriodReward() && Manager.GetPreviousPeriodReward() != null)
			{
				string rewardLabel = Manager.HasUndistributedRewardsForPreviousPeriod()
					? Localization.Get("LID.ClanWar.Resource.RewardCaption")
					: Localization.Get("LID.ClanWar.Resource.RewardsDistributed");
				_rewardPanel.SetRewardLabel(rewardLabel);

				_rewardPanel.Enable(Manager.GetPreviousPeriodReward().GetSprite());
			}
			else
			{
				_rewardPanel.Disable();
			}
		}

		/// <summary>
		/// Progress bar based on <see cref="ClanResourceManager"/>.
		/// </summary>
		private void RefreshProgressBarBlock()
		{
			int currentValue = Manager.GetCurrentResourceValue();
			int maxValue = Manager.GetMaxResourceValue();

			// Exactly one of the two panels is visible; a value equal to the maximum counts as
			// full.
			_fullResourcePanel.SetVisible(currentValue >= maxValue);
			_notFullResourcePanel.SetVisible(currentValue < maxValue);

			int earnedRewardIndex = Manager.GetEarnedInCurrentPeriodRewardIndex();
			if (currentValue < maxValue)
			{
				//left resources block and arrow
				int neededValue = Manager.GetNextRewardResourceValue();
				_notFullResourcePanel.SetLeftResources(neededValue - currentValue, earnedRewardIndex >= 0);

				//exclude too little result
				if (earnedRewardIndex < 0 && currentValue > 0 && currentValue < neededValue * _minVisibleResourceThreshold)
				{
					currentValue = (int)(neededValue * _minVisibleResourceThreshold);
				}
			}

			RefreshTimeLabels();

			//rewards inside progress bar
			var rewards = Manager.GetAllSortedRewards();
			// The scroll is re-centered only when the number of chests changes, so later refreshes
			// don't override where the player has scrolled.
			bool needToUpdateSliderPos = _chestsParentTransform.childCount != rewards.Count;
			UIUtils.EnsureChildrenCount(_chestsParentTransform, _rewardSlotPrefab, rewards.Count);

			float chestWidth = 0;
			for (int i = 0; i < rewards.Count; ++i)
			{
				ClanResourceRewardSlot slot = _chestsParentTransform.GetChild(i)
					.GetComponent<ClanResourceRewardSlot>();
				slot.Init(rewards[i], DataHelperClans.GetChestRewardStateFromIndexes(i, earnedRewardIndex));

				// Every chest is assumed to have the same preferred width; the last one's value is
				// the one used.
				chestWidth = slot.GetComponent<LayoutElement>().preferredWidth;
			}

			//slider progress
			float spacing = _chestsParentTransform.GetComponent<HorizontalLayoutGroup>().spacing;
			float chestWidthWithSpacing = chestWidth + spacing;

			float progress;
			//fill full bar if all rewards are earned
			if (Manager.EarnedMaxRewardInThisPeriod())
			{
				progress = 1;
			}
			else
			{
				//calculate width of progress bar in screen coordinates
				float endpointsWidth = _progressBarArrowContainer.offsetMin.x -
					_progressBar.parent.GetComponent<RectTransform>().offsetMin.x;

				//arrow position, that depends on earned rewards
				float progressArrowResult;
				if (earnedRewardIndex < 0)
				{
					// Before the first reward the arrow covers only the lead-in segment; for
					// example, 300 of 1000 gives 0.3 of endpointsWidth.
					progressArrowResult = endpointsWidth * currentValue / Manager.GetNextRewardResourceValue();
				}
				else
				{
					//get resource left and right chest positions
					int leftResource = rewards[earnedRewardIndex].GetRequiredClanResources();
					// Requires a reward after the earned one; the earned-max case is handled
					// before this, so earnedRewardIndex + 1 is in range here.
					int rightResource = rewards[earnedRewardIndex + 1].GetRequiredClanResources();

					//arrow between chests
					float arrowBetweenChests = (currentValue - leftResource) / Mathf.Max(1f, rightResource - leftResource);
					progressArrowResult = endpointsWidth + earnedRewardIndex * chestWidthWithSpacing
						+ Mathf.Min(1, arrowBetweenChests) * chestWidthWithSpacing;
				}

				//get width of all progress bar in screen coordinates
				float barWithoutOffsetsWidth = endpointsWidth * 2 + (rewards.Count - 1) * chestWidthWithSpacing;

				//progress of fill bar depends on resource count
				progress = progressArrowResult / barWithoutOffsetsWidth;
			}

			// The bar fills from its left anchor: the right anchor moves to the progress (0..1).
			Vector2 anchorMax = _progressBar.anchorMax;
			anchorMax.x = Mathf.Clamp01(progress);
			_progressBar.anchorMax = anchorMax;

			//arrow position is of separate from bar fill
			if (earnedRewardIndex < 0)
			{
				_progressBarArrow.gameObject.SetActive(false);
			}
			else
			{
				int rewardCount = Manager.GetAllSortedRewards().Count;
				// Chest i sits at anchor i/(count-1), for example 0, 0.5, 1 for three chests; a
				// single chest is centred at 0.5.
				float arrowPosition = rewardCount > 1 ? (float)earnedRewardIndex / (rewardCount - 1) : 0.5f;
				_progressBarArrow.anchorMax = _progressBarArrow.anchorMin = new Vector2(arrowPosition, 1);
				_progressBarArrow.gameObject.SetActive(true);
			}

			if (needToUpdateSliderPos)
			{
				RectTransform viewport = _scroll.GetComponent<RectTransform>();
				// Forces a layout pass so the new chests' sizes are set before the scroll offset
				// is worked out.
				Canvas.ForceUpdateCanvases();
				LayoutGroup group = _scroll.content.GetComponent<HorizontalLayoutGroup>();

				//center arrow pointer and scroll rect contents
				float offset = -earnedRewardIndex * chestWidthWithSpacing
					+ rewards.Count * chestWidthWithSpacing / 2 - chestWidthWithSpacing / 2;

				//clamp so that content never leaves viewport
				float contentsWidth = chestWidthWithSpacing * rewards.Count - spacing +
					group.padding.left + group.padding.right;
				float halfMaxRange = (contentsWidth - viewport.rect.width) / 2;

				//if player can view content, then scroll it to center arrow pointed chest, otherwise no scroll
				if (halfMaxRange > 0)
				{
					offset = Mathf.Clamp(offset, -halfMaxRange, halfMaxRange);
				}
				else
				{
					offset = 0;
				}

				_scroll.content.anchoredPosition = new Vector2(offset, 0f);
			}
		}

		/// <summary>
		/// Labels can be visible in both states of progress bar, and they have to be actual.
		/// </summary>
		private void RefreshTimeLabels()
		{
			// Clamped so an ended period shows the Wait label instead of a negative time.
			int leftTime = Mathf.Max(0, Manager.GetCurrentPeriodFinishTime() - GameTime.ServerTime);
			_fullResourcePanel.SetLeftTime(leftTime);
			_notFullResourcePanel.SetLeftTime(leftTime);
		}

		/// <summary>
		/// Called from button in this panel.
		/// </summary>
		public void OnChestInfoClick()
		{
			Main.Instance.GuiManager.ShowTooltip<ClanResourcePanelTooltip>(GetComponentInParent<GuiBase>(), _tooltipButton.transform.position)
				.Init(Manager.GetPlayerResourcesEarnedInThisPeriod(), Manager.GetNeededPlayerResourcesInThisPeriod());
		}

		/// <summary>
		/// Called from button in reward block.
		/// </summary>
		public void OnOpenRewardClick()
		{
			Main.Instance.GuiManager.ShowDialog<ClanRewardsDialog>().Init();
		}

		public void Init(bool highlightChestButton)
		{
			FullRefresh();
			_chestButtonGlowEffect.SetActive(highlightChestButton);
		}

		#region Internal state-based members

		[System.Serializable]
		struct FullResourcePanel
		{
			[SerializeField]
			private GameObject _object;

			[SerializeField]
			private Text _leftTimeText;

			public void SetVisible(bool value)
			{
				_object.SetActive(value);
			}

			public void SetLeftTime(int value)
			{
				_leftTimeText.text = Localization.Get("LID.ClanWar.Resource.FullRewardLeftTime$1", value > 0
					? DateUtils.FormatSeconds(value, 2)
					: Localization.Get("LID.ClanWar.Resource.Wait"));
			}
		}

		[System.Serializable]
		struct NotFullResourcePanel
		{
			[SerializeField]
			private GameObject _object;

			[SerializeField]
			private Text _descriptionText;

			[SerializeField]
			private Text _leftTimeText;

			[SerializeField]
			private Text _leftPointsText;

			public void SetVisible(bool value)
			{
				_object.SetActive(value);
			}

			public void SetLeftTime(int value)
			{
				_leftTimeText.text = Localization.Get("LID.ClanWar.Resource.LeftTime$1", value > 0
					? DateUtils.FormatSeconds(value, 2)
					: Localization.Get("LID.ClanWar.Resource.Wait"));
			}

			public void SetLeftResources(int value, bool earnedFirstReward)
			{
				_leftPointsText.text = StringUtils.FormatInt(value);
				_descriptionText.text = Localization.Get(
					earnedFirstReward ? "LID.ClanWar.Resource.Collect" : "LID.ClanWar.Resource.CollectNoReward");
			}
		}

		[System.Serializable]
		struct RewardPanel
		{
			[SerializeField]
			private GameObject _object;

			[SerializeField]
			private Image _chestIcon;

			[SerializeField]
			private Text _rewardLabel;

			public void Enable(Sprite chestSprite)
			{
				_chestIcon.sprite = chestSprite;
				_chestIcon.preserveAspect = true;
				_chestIcon.SetNativeSize();
				_object.SetActive(true);
			}

			public void SetRewardLabel(string text)
			{
				_rewardLabel.text = text;
			}

			public void Disable()
			{
				_object.SetActive(false);
			}
		}

		#endregion
	}
}
