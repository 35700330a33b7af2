/*
 * Renders one achievement in the carousel: its title, the next level's description, the resource
 * rewards, a progress bar or a collect or go-to button, and one crown per level. Init rebuilds the
 * crowns only when the panel switches to a different achievement. A refresh of the same
 * achievement therefore keeps crown state and running animations, while text and buttons are
 * redrawn. Clicking a crown opens a tooltip for that level, and the collect button hands the data
 * to the achievements manager. Clear resets Data, which forces the next Init to rebuild the
 * crowns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;
using Sh.Audio;
using Sh.ServerInteraction;
using Sh.Settings;
using static Sh.Settings.Achievement.Types;
using Sh.UI;
using Sh.UnityUI.GuiSystem;
using Sh.UnityUI.ProgressBars;
using Sh.Utils.Log;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Achievements
{
	public class AchievementPanel : CarouselItem<AchievementData>
	{
		/// <summary>
		/// Enlarges the only crown when an achievement has a single level.
		/// </summary>
		private static readonly Vector3 OneCrownScale = new Vector3(1.2f, 1.2f, 1f);

		[SerializeField]
		private Text _shortDescription;
		[SerializeField]
		private Text _longDescription;
		[SerializeField]
		private GameObject _achievementProgressPanel;
		[SerializeField]
		private GameObject _achievementCompletePanel;
		[SerializeField]
		private HorizontalLayoutGroup _topCrownLayout;

		[SerializeField]
		private HorizontalLayoutGroup _centerCrownLayout;

		[SerializeField]
		private HorizontalLayoutGroup _bottomCrownLayout;

		[SerializeField]
		private AchievementCrown _crownPrefab;

		[SerializeField]
		private Text _rewardTitle;

		[SerializeField]
		private HorizontalLayoutGroup _rewardLayout;

		[SerializeField]
		private PriceView _rewardPrefab;

		[SerializeField]
		private ValueProgressBar _progress;

		[SerializeField]
		private Button _buttonCollectReward;

		[SerializeField]
		private Button _buttonGoTo;

		private readonly List<AchievementCrown> _crowns = new List<AchievementCrown>();

		public override AchievementData Data { get; protected set; }

		public RectTransform Rect { get; private set; }

		protected void Awake()
		{
			Rect = GetComponent<RectTransform>();
		}

        public override void Init(AchievementData achievement)
        {
            // Null Data, on a new or cleared panel, or a different Id means the existing crowns no
            // longer match the data.
            bool bNeedRefreshCrown = this.Data == null || this.Data.Id != achievement.Id;
            this.Data = achievement;

            if (bNeedRefreshCrown)
            {
                RefreshCrowns();
            }

            Refresh();
        }

        private void Refresh()
        {
            // The description and rewards come from the rewarded level info, while the progress
            // bar further down uses the entry's current level.
            LevelInfo nextLevelInfo = Data.GetRewardedLevelInfo();

            _shortDescription.text = Localization.Get(Data.Achievement.ShortDescription);
            _longDescription.text = Localization.Get(nextLevelInfo.Description);

			// Old reward views are destroyed first so repeated refreshes do not pile them up. Each
			// resource value of each resource reward gets its own price view.
			UIUtils.DestroyChildren(_rewardLayout.transform);
			foreach (global::Sh.Settings.Reward rewards in nextLevelInfo.RewardsList)
			{
				if (rewards.Type != global::Sh.Settings.Reward.Types.Type.RESOURCES_REWARD)
				{
					global::Sh.Utils.Log.Logger.ErrorFormat("reward {0} is not resource!", rewards.Type);
					continue;
				}
				ResourcesReward extension = rewards.GetExtension(ResourcesReward.Ext);
				foreach (global::Sh.Settings.Resources.Types.ResourceValue values in extension.Resources.ValuesList)
				{
					PriceView priceView = GameObject.Instantiate(_rewardPrefab);
					priceView.Init(values.Type, values.Value, false, true, true);
					priceView.transform.SetParent(_rewardLayout.transform, false);
				}
			}
			// The reward title and rewards, and later the completed panel, appear only when
			// IsOurAchievement is true; otherwise the progress panel stays up.
			_rewardTitle.gameObject.SetActive(Data.IsOurAchievement);
			_rewardLayout.gameObject.SetActive(Data.IsOurAchievement);
			bool showComplete = Data.IsAchievementComplete() && Data.IsOurAchievement;
			_achievementCompletePanel.SetActive(showComplete);
			_achievementProgressPanel.SetActive(!showComplete);
			if (!showComplete)
			{
				bool canClaim = Data.CanClaimReward();
				_buttonCollectReward.gameObject.SetActive(canClaim);
				// Go-to is offered only for achievements tagged joinCommunity and only when
				// nothing is claimable. It is never shown when IsOurAchievement is false.
				_buttonGoTo.gameObject.SetActive(Data.Achievement.TagsList.Contains("joinCommunity") && !canClaim);
				if (!Data.IsOurAchievement)
				{
					_buttonGoTo.gameObject.SetActive(false);
				}
				_progress.gameObject.SetActive(!canClaim);
				if (!canClaim)
				{
					int progress = Data.Progress;
					// Entry.Level is 1-based, so level 2 reads LevelsList[1]. A progress of 3
					// against a limit of 5 fills the bar to 3 of 5.
					int limit = Data.Achievement.LevelsList[Data.Entry.Level - 1].Limit;
					_progress.SetProgress(limit, progress);
				}
			}
			else
			{
				_buttonGoTo.gameObject.SetActive(false);
			}
        }

        private void RefreshCrowns()
        {
            // When IsOurAchievement is false, levels below the entry's level count as done. Once
            // the current level's progress is positive and equals its limit, every level counts as
            // done. Otherwise a level is done when its reward has been claimed.
            Func<int, bool> isLevelDone = delegate (int level)
            {
                if (!Data.IsOurAchievement)
                {
                    bool currentLevelDone = Data.Entry.Progress > 0 && Data.Achievement.LevelsList[Data.Entry.Level - 1].Limit == Data.Entry.Progress;
                    return level <= Data.Entry.Level - 1 || currentLevelDone;
                }
                return Data.IsRewardClaimed(level);
            };
            _crowns.Clear();
            UIUtils.DestroyChildren(_topCrownLayout.transform);
            UIUtils.DestroyChildren(_centerCrownLayout.transform);
            UIUtils.DestroyChildren(_bottomCrownLayout.transform);

            int maxLevel = Data.GetMaxLevel();
            // Crowns are laid out by level count. One level gives a single enlarged crown in the
            // center row, and two or three levels fill the center row. More levels put the first
            // three crowns in the top row and the rest in the bottom row, so five levels give
            // three on top and two below.
            if (maxLevel == 1)
			{
				bool completed = isLevelDone(maxLevel);
				AchievementCrown crown = GameObject.Instantiate(_crownPrefab);
				crown.Init(maxLevel, maxLevel, completed);
				crown.transform.localScale = OneCrownScale;
				crown.transform.SetParent(_centerCrownLayout.transform, false);
				crown.ClickEvent += CrownOnClickEvent;
				_crowns.Add(crown);
			}
			else if (maxLevel <= 3)
            {
                for (int i = 0; i < maxLevel; i++)
                {
                    int level = i + 1;
                    bool completed = isLevelDone(level);
                    AchievementCrown crown = GameObject.Instantiate(_crownPrefab);
                    crown.Init(level, maxLevel, completed);
                    crown.transform.SetParent(_centerCrownLayout.transform, false);
                    crown.ClickEvent += CrownOnClickEvent;
                    _crowns.Add(crown);
                }
            }
            else
            {
                for (int i = 0; i < maxLevel; i++)
                {
                    int level = i + 1;
                    bool completed = isLevelDone(level);
                    AchievementCrown crown = GameObject.Instantiate(_crownPrefab);
                    crown.Init(level, maxLevel, completed);
                    crown.transform.SetParent(i < 3 ? _topCrownLayout.transform : _bottomCrownLayout.transform, false);
                    crown.ClickEvent += CrownOnClickEvent;
                    _crowns.Add(crown);
                }
            }
        }

		private void CrownOnClickEvent(AchievementCrown crown, int level)
		{
			// Crowns carry 1-based levels, while GetLevelInfo takes a zero-based index.
			global::Sh.Settings.Achievement.Types.LevelInfo levelInfo = Data.GetLevelInfo(level - 1);
			AchievementCrownTooltip achievementCrownTooltip = Main.Instance.GuiManager.ShowTooltip<AchievementCrownTooltip>(base.transform.GetComponentInParent<GuiBase>(), crown.transform.position);
			achievementCrownTooltip.Init(levelInfo);
			// A crown that sits above the carousel's position flips the tooltip vertically.
			if (base.transform.GetComponentInParent<AchievementCarousel>().transform.position.y < crown.transform.position.y)
			{
				achievementCrownTooltip.Flip();
			}
		}

		private AchievementCrown GetFirstNotCompletedCrown()
		{
			return _crowns.FirstOrDefault((AchievementCrown element) => !element.IsCompleted());
		}

		/// <summary>
		/// Animates the first crown that is not yet completed. PlayAnimation then marks it
		/// completed, so repeated calls move along the crowns in order.
		/// </summary>
		public void AnimateLastCrown()
		{
			AchievementCrown firstNotCompletedCrown = GetFirstNotCompletedCrown();
			if (firstNotCompletedCrown != null)
			{
				firstNotCompletedCrown.PlayAnimation();
			}
		}

		public void OnGoToClick()
		{
			// Reports progress 1 for this achievement before opening the community page.
			AchievementCommand.SetAchievementProgress(Data.Id, 1);
			FacebookManager.OpenCommunity();
		}

		public void OnCollectRewardClick()
		{
			Main.Instance.Audio.PlaySound(SoundIds.UI_Get_AchivReward, 1f);
			Main.Instance.Session.Achievements.TryCollectActiveAchievementReward(Data);
		}

		public override void Clear()
		{
			Data = null;
			_crowns.Clear();
			UIUtils.DestroyChildren(_topCrownLayout.transform);
			UIUtils.DestroyChildren(_centerCrownLayout.transform);
			UIUtils.DestroyChildren(_bottomCrownLayout.transform);
			UIUtils.DestroyChildren(_rewardLayout.transform);
		}
	}
}
