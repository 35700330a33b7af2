/*
 * Tooltip listing a clan's war score breakdown. Each Init method sets a localized title and builds
 * one row per activity type from the given list, using either the resource or the rating icon. The
 * rating variant also flips the tooltip horizontally.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Sh.ServerInteraction;
using static Sh.Settings.ClanWarsSettings;
using Sh.UnityUI;
using UnityEngine;
using UnityEngine.UI;
using ClanWarsSettings = Sh.Settings.ClanWarsSettings;

namespace Sh.UnityUI.Dialogs.ClanWars.ClanWarResult
{
    public class ClanWarResultTooltip : BaseTooltip
    {
        [SerializeField]
        private Text _headerText;

        [SerializeField]
        private Sprite _clanResourceIcon;

        [SerializeField]
        private Sprite _clanRatingIcon;

        [SerializeField]
        private ClanWarResultTooltipScoreItem _scoreItemPrefab;

        [SerializeField]
        private Transform _itemsRoot;

        internal void InitForClanResources(ReadOnlyCollection<ClanWarScoresResult.Types.ActivityScoreValue> clanResourceList)
        {
            _headerText.text = Localization.Get("LID.ClanWarResult.Tooltip.ResourceTitle");
            RefreshItems(clanResourceList, _clanResourceIcon);
        }

        internal void InitForClanRating(ReadOnlyCollection<ClanWarScoresResult.Types.ActivityScoreValue> clanRatingsList)
        {
            _headerText.text = Localization.Get("LID.ClanWarResult.Tooltip.RatingTitle");
            RefreshItems(clanRatingsList, _clanRatingIcon);
            FlipHorizontal();
        }

        /// <summary>
        /// Groups entries by ActivityType, counting them and summing their values. For example, two
        /// ATTACK entries of 5 and 7 become one row with count 2 and total 12. The new rows are
        /// added under _itemsRoot without removing earlier children.
        /// </summary>
        private void RefreshItems(IList<ClanWarScoresResult.Types.ActivityScoreValue> list, Sprite icon)
        {
            Dictionary<ClanWarsSettings.Types.ClanWarActivityType, ScoreItem> dictionary = new Dictionary<ClanWarsSettings.Types.ClanWarActivityType, ScoreItem>();
            for (int i = 0; i < list.Count; i++)
            {
                if (!dictionary.ContainsKey(list[i].ActivityType))
                {
                    dictionary.Add(list[i].ActivityType, new ScoreItem());
                }
                ScoreItem scoreItem = dictionary[list[i].ActivityType];
                scoreItem.Count++;
                scoreItem.TotalValue += list[i].Value;
            }
            foreach (KeyValuePair<ClanWarsSettings.Types.ClanWarActivityType, ScoreItem> item in dictionary)
            {
                ClanWarResultTooltipScoreItem component = Object.Instantiate(_scoreItemPrefab);
                component.transform.SetParent(_itemsRoot, worldPositionStays: false);
                component.Init(item.Key, item.Value.Count, item.Value.TotalValue, icon);
            }
        }

        /// <summary>
        /// A class rather than a struct, so the instance taken from the dictionary is updated in
        /// place without writing it back.
        /// </summary>
        private class ScoreItem
        {
            public int Count;

            public int TotalValue;
        }
    }
}
