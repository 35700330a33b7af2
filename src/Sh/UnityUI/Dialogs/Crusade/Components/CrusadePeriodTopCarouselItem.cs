/*
 * A reusable carousel cell whose data selects one of three contents: a top player row, a reward
 * tier, or empty spacing. The player and reward panels are instantiated on first need, stretched
 * over the cell, and reused afterwards. Init hides whichever panel does not apply. The cell's
 * preferred height switches between the height captured in Awake and the serialized spacing
 * height.
 */
namespace Sh.UnityUI.Dialogs.Crusade.Components
{
    using Sh.Crusade;
    using Sh.Settings;
    using Sh.UI;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using UnityEngine;
    using UnityEngine.UI;

    public class CrusadePeriodTopCarouselItem : CarouselItem<CrusadePeriodTopCarouselItem.ItemData>
    {
        [SerializeField]
        private CrusadePeriodTopPlayerPanel _playerPanelPrefab;
        [SerializeField]
        private CrusadePeriodRewardPanel _rewardsPanelPrefab;
        [SerializeField]
        private LayoutElement _layoutElement;
        [SerializeField]
        private float _layoutHeightAsSpacing;
        private CrusadePeriodTopPlayerPanel _playerPanel;
        private CrusadePeriodRewardPanel _rewardsPanel;
        private float _defaultLayoutSpacing;

        protected void Awake()
        {
            // Captures the prefab's preferred height as the normal row height, which Init restores
            // after a spacer. Awake must therefore run before the first Init.
            this._defaultLayoutSpacing = this._layoutElement.preferredHeight;
        }

        public override void Clear()
        {
            this.HideLeaders();
            this.HideRewards();
        }

        private void HideLeaders()
        {
            if (this._playerPanel != null)
            {
                this._playerPanel.Hide();
            }
        }

        private void HideRewards()
        {
            if (this._rewardsPanel != null)
            {
                this._rewardsPanel.Hide();
            }
        }

        public override void Init(ItemData data)
        {
            this.Data = data;
            // The player is checked first, then the reward. Data with neither, as built by
            // CreateForSpacing, hides both panels and uses the spacing height.
            if (data.Player != null)
            {
                this.HideRewards();
                this.ShowLeader();
                this._layoutElement.preferredHeight = this._defaultLayoutSpacing;
            }
            else if (data.Reward != null)
            {
                this.HideLeaders();
                this.ShowRewards();
                this._layoutElement.preferredHeight = this._defaultLayoutSpacing;
            }
            else
            {
                this.Clear();
                this._layoutElement.preferredHeight = this._layoutHeightAsSpacing;
            }
        }

        private void ShowLeader()
        {
            if (this._playerPanel == null)
            {
                this._playerPanel = UnityEngine.Object.Instantiate<CrusadePeriodTopPlayerPanel>(this._playerPanelPrefab, base.transform, false);
                UIUtils.SetAnchorsToFullRect(this._playerPanel.GetComponent<RectTransform>());
            }
            this._playerPanel.Show(this.Data.Player);
        }

        private void ShowRewards()
        {
            if (this._rewardsPanel == null)
            {
                this._rewardsPanel = UnityEngine.Object.Instantiate<CrusadePeriodRewardPanel>(this._rewardsPanelPrefab, base.transform, false);
                UIUtils.SetAnchorsToFullRect(this._rewardsPanel.GetComponent<RectTransform>());
            }
            // The tier covers places from the reward's own place to MaxRewardPlace. For example,
            // place 4 with a maximum of 10 gives the range 4 to 10.
            this._rewardsPanel.Show(CrusadeTopPlaceReward.Create(this.Data.Reward, this.Data.MaxRewardPlace));
        }

        public override ItemData Data { get; protected set; }

        public class CrusadeTopPlaceReward
        {
            private CrusadeTopPlaceReward()
            {
            }

            public static CrusadePeriodTopCarouselItem.CrusadeTopPlaceReward Create(TopPlaceReward source, int maxPlace)
            {
                // ToList copies the rewards into a new list, so the tier does not share the source
                // collection.
                return new CrusadePeriodTopCarouselItem.CrusadeTopPlaceReward { Places = new IntRange(source.Place, maxPlace), RewardsList = source.RewardsList.ToList<Reward>() };
            }

            public IntRange Places { get; private set; }

            public List<Reward> RewardsList { get; private set; }
        }

        /// <summary>
        /// Each public constructor sets only one of Player or Reward. The private one, reached
        /// through CreateForSpacing, leaves both null and MaxRewardPlace at 0.
        /// </summary>
        public class ItemData
        {
            private ItemData()
            {
            }

            public ItemData(CrusadeTopPlayer player)
            {
                this.Player = player;
            }

            public ItemData(TopPlaceReward reward, int maxPlace)
            {
                this.Reward = reward;
                this.MaxRewardPlace = maxPlace;
            }

            public static CrusadePeriodTopCarouselItem.ItemData CreateForSpacing()
            {
                return new CrusadePeriodTopCarouselItem.ItemData();
            }

            public int MaxRewardPlace { get; private set; }

            public CrusadeTopPlayer Player { get; private set; }

            public TopPlaceReward Reward { get; private set; }
        }
    }
}
