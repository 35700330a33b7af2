/*
 * Shows a festival rating top as a carousel in which reward tiers are mixed in among the ranked
 * records, with a separate view of the local player's own standing. Init stores the rating source
 * and subscribes to its change event, so every change rebuilds the whole list through
 * RefreshRating, and OnDestroy removes that subscription. RefreshRating wraps each record, splices
 * reward tiers and separators in by place, passes the list to the carousel, and then refreshes the
 * player's own record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.ClientCore.Scripts.Data;
using Sh.Festivals.RatingTop;
using Sh.UnityUI;
using Sh.UnityUI.Dialogs.Tourney;
using Sh.UnityUI.GuiSystem;
using UnityEngine;

namespace Sh.ClientCore.Scripts.UnityUI.Dialogs.CommanderPath.Pages.LeadersTop
{
    public class CommanderPathPageLeaders : SlidingDialogPage
    {
        [SerializeField] private CommanderPathTopCarousel _carousel;
        [SerializeField] private CommanderPathTopRecordView _characterRecord;
        private Action _showDefaultPageAction;
        private FestivalRatingTop _ratingTop;

        /// <summary>
        /// Must run before any refresh, because RefreshRating reads _ratingTop. The back callback
        /// is kept for HandleBackButton.
        /// </summary>
        public void Init(FestivalRatingTop ratingTop, Action showDefaultPage)
        {
            _showDefaultPageAction = showDefaultPage;
            _ratingTop = ratingTop;
            _ratingTop._onChanged += OnRatingChanged;
            RefreshRating();
        }

        private void RefreshRating()
        {
            var items = _ratingTop.Records
                .Select(item => new CommanderPathTopItemData(item, null))
                .ToList();
            AddRewardsToList(items);
            _carousel.RefreshWithNewData(items, CarouselRefreshStrategy.RememberRectIndex);
            RefreshMyScore();
        }

        private void RefreshMyScore()
        {
            // Each record is cast to PlayerRatingTopRecord, so every record in the top must be of
            // that type or the cast throws. The match compares the character id with Game.Id.
            var meInRating = _ratingTop
                .Records
                .FirstOrDefault(item => ((PlayerRatingTopRecord)item).Player.Character.Id == Game.Id);

            if (meInRating != null)
            {
                _characterRecord.Init(meInRating);
            }
            else
            {
                // When the player is not in the top, a record built for the game owner with the
                // top's score type is shown instead.
                var itemForRateing = PlayerRatingTopRecord.CreateForGameOwner(_ratingTop.ScoreType);
                _characterRecord.Init(itemForRateing);
            }
        }

        /// <summary>
        /// Wraps each reward tier as an item and inserts it, behind a separator, before the record
        /// whose place equals the tier's lowest place. Tiers are consumed in list order, so they
        /// must be sorted by place to match records sorted by place. Example: records at places 1,
        /// 2, 3 and tiers starting at 1 and 2 give [sep, R1, p1, sep, R2, p2, p3], and the final
        /// RemoveAt(0) turns that into [R1, p1, sep, R2, p2, p3].
        /// </summary>
        private void AddRewardsToList(IList<CommanderPathTopItemData> items)
        {
            var hiddenRewards = new List<CommanderPathTopItemData>();
            var rewards = _ratingTop.Rewards.Rewards.ToList();
            foreach (var reward in rewards)
            {
                hiddenRewards.Add(new CommanderPathTopItemData(null, reward));
            }

            if (hiddenRewards.Count == 0) return;

            // Takes the first tier directly; the rewards list is not empty here.
            var currReward = hiddenRewards[0];
            for (var i = 0; i < items.Count; i++)
            {
                var item = items[i];
                if (item.RatingRecord.Place == currReward.Reward.PlacesRange.Min)
                {
                    hiddenRewards.RemoveAt(0);
                    items.Insert(i, CommanderPathTopItemData.CreateSeparator());
                    items.Insert(i + 1, currReward);

                    if (hiddenRewards.Count == 0) break;

                    // After the two inserts, the matched record sits at i + 2. Adding 2 here and 1
                    // from the loop moves on to the record after it, so inserted items are never
                    // read for RatingRecord.
                    i += 2;
                    currReward = hiddenRewards[0];
                }
            }

            // Tiers whose starting place matched no record are appended at the end, each behind
            // its own separator.
            foreach (var item in hiddenRewards)
            {
                items.Add(CommanderPathTopItemData.CreateSeparator());
                items.Add(item);
            }

            // Drops the first element. That element is the leading separator when the first tier
            // starts at the first record's place or when there were no records. The early return
            // skips this step, so a list without rewards keeps every item.
            items.RemoveAt(0);
        }

        void OnRatingChanged()
        {
            RefreshRating();
        }

        public override string GetCaption()
        {
            return Localization.Get("LID.CommanderPathDialog.Top.Leaders");
        }

        public override bool HasInfoButton()
        {
            return true;
        }

        public override void HandleInfoButton(GameObject buttonObject)
        {
            // Opens the tooltip at the info button's world position, under the GuiBase that
            // contains this page.
            var tooltip = Main.Instance.GuiManager
                .ShowTooltip<SimpleTooltipWithHeaderLeftAligned>(
                    GetComponentInParent<GuiBase>(),
                    buttonObject.GetComponent<RectTransform>().position
                );
            tooltip.Init(Localization.Get("LID.CommanderPath.Tooltip.Caption"),
                Localization.Get("LID.CommanderPath.Tooltip.Text"));
        }

        public override bool HasBackButton()
        {
            return false;
        }

        /// <summary>
        /// Invokes the callback given to Init, if there was one.
        /// </summary>
        public override void HandleBackButton()
        {
            if (_showDefaultPageAction != null)
                _showDefaultPageAction();
        }

        private void OnDestroy()
        {
            // The null check covers a page destroyed before Init ran.
            if (_ratingTop != null)
                _ratingTop._onChanged -= OnRatingChanged;
        }
    }
}
