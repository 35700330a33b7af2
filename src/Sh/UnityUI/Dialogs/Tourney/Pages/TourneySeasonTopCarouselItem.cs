/*
 * Renders one carousel row as a leader, a reward band or an empty spacer, depending on which
 * ItemData field is set. The player and reward panels are created from prefabs on first need,
 * parented to this row and reused; the unused panel is hidden. Row height comes from the
 * LayoutElement. The default height is captured in Awake and swapped for _layoutHeightAsSpacing on
 * spacer rows, so Awake must run before Init.
 */
using static Sh.Settings.TourneySeason.Types;
using Sh.Tourney.Seasons;
using Sh.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Tourney.Pages
{
	public class TourneySeasonTopCarouselItem : CarouselItem<TourneySeasonTopCarouselItem.ItemData>
	{
		[SerializeField] private TourneySeasonTopPlayerPanel _playerPanelPrefab;
		[SerializeField] private TourneySeasonTopRewardsPanel _rewardsPanelPrefab;
		[SerializeField] private LayoutElement _layoutElement;
		/// <summary>
		/// Preferred height used for spacer rows instead of the default.
		/// </summary>
		[SerializeField] private float _layoutHeightAsSpacing;

		private TourneySeasonTopPlayerPanel _playerPanel;
		private TourneySeasonTopRewardsPanel _rewardsPanel;
		private float _defaultLayoutSpacing;

		/// <summary>
		/// The public constructors set at most one of Leader or Reward; when neither is set, the
		/// row is a spacer.
		/// </summary>
		public class ItemData
		{
			public readonly SeasonLeadersRecord.Leader Leader;
			public readonly TourneySeasonReward Reward;

			/// <summary>
			/// Reachable only through CreateForSpacing, which yields the empty spacer data.
			/// </summary>
			private ItemData()
			{
			}

			public ItemData(SeasonLeadersRecord.Leader leader)
			{
				Leader = leader;
			}

			public ItemData(TourneySeasonReward reward)
			{
				Reward = reward;
			}

			public static ItemData CreateForSpacing()
			{
				return new ItemData();
			}
		}

		public override ItemData Data { get; protected set; }

		protected void Awake()
		{
			_defaultLayoutSpacing = _layoutElement.preferredHeight;
		}

		public override void Init(ItemData data)
		{
			Data = data;
			// Leader is checked first, so it wins if both fields were ever set.
			if (data.Leader != null)
			{
				HideRewards();
				ShowLeader();
				// The height is reset on every Init because carousel rows are reused and may
				// previously have been spacers.
				_layoutElement.preferredHeight = _defaultLayoutSpacing;
			}
			else if (data.Reward != null)
			{
				HideLeaders();
				ShowRewards();
				_layoutElement.preferredHeight = _defaultLayoutSpacing;
			}
			else
			{
				// A spacer hides both panels and only changes height.
				Clear();
				_layoutElement.preferredHeight = _layoutHeightAsSpacing;
			}
		}

		public override void Clear()
		{
			HideLeaders();
			HideRewards();
		}

		private void ShowLeader()
		{
			if (_playerPanel == null)
			{
				// Created once and stretched to fill the row; later calls reuse it.
				_playerPanel = Instantiate(_playerPanelPrefab, transform, false);
				UIUtils.SetAnchorsToFullRect(_playerPanel.GetComponent<RectTransform>());
			}
			_playerPanel.Show(Data.Leader);
		}

		private void HideLeaders()
		{
			if (_playerPanel != null)
			{
				_playerPanel.Hide();
			}
		}

		private void ShowRewards()
		{
			if (_rewardsPanel == null)
			{
				_rewardsPanel = Instantiate(_rewardsPanelPrefab, transform, false);
				UIUtils.SetAnchorsToFullRect(_rewardsPanel.GetComponent<RectTransform>());
			}
			_rewardsPanel.Show(Data.Reward);
		}

		private void HideRewards()
		{
			if (_rewardsPanel != null)
			{
				_rewardsPanel.Hide();
			}
		}
	}
}
