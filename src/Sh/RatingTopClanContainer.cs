/*
 * Builds a sorted clan leaderboard from either of two server responses. Each response entry
 * becomes an Extension that carries the clan data, its position change and the category. The
 * Extension is wrapped in an entry type that decides where the rating comes from. Both
 * constructors then sort by rating, highest first, break ties by ascending id, and number places
 * from 1.
 */
using System.Collections.Generic;
using Sh.Clans;
using Sh.ServerInteraction;
using Sh.UnityUI;

namespace Sh
{
    public class RatingTopClanContainer : RatingTopContainer<RatingTopEntry<RatingTopClanContainer.Extension>, RatingTopClanContainer.Extension>
    {
        /// <summary>
        /// The locale the list was built for; this class only stores it.
        /// </summary>
        public int Locale { get; private set; }

        public RatingTopClanContainer(int locale, IList<ClansTopResponse.Types.TopEntry> topEntries)
        {
            Locale = locale;
            foreach (var entry in topEntries)
            {
                // In the general clan top, RatingEntry reads the rating from the clan data itself.
                var extension = new Extension(entry.PositionDiff, new ClanData(entry.Clan), ClansRatingPage.ClanTopCategoryType.Rating);
                RatingEntriesList.Add(new RatingEntry(extension));
            }
            SortDescending();
        }

        public RatingTopClanContainer(int locale, IList<ClanWarTopResponse.Types.ClanWarTopEntry> topEntries)
        {
            Locale = locale;
            foreach (var entry in topEntries)
            {
                var extension = new Extension(entry.PositionDiff, new ClanData(entry.Clan), ClansRatingPage.ClanTopCategoryType.ClanWars);
                // The clan-war top carries its own rating for each entry, so ClanRatingEntry
                // stores that value in place of the clan's general rating.
                RatingEntriesList.Add(new ClanRatingEntry(extension, entry.Rating));
            }
            SortDescending();
        }

        public class Extension
        {
            public readonly IClanData Clan;
            public readonly int PositionDelta;
            public readonly ClansRatingPage.ClanTopCategoryType RatingCategory;

            public Extension(int positionDelta, IClanData clan, ClansRatingPage.ClanTopCategoryType category)
            {
                Clan = clan;
                PositionDelta = positionDelta;
                RatingCategory = category;
            }
        }

        /// <summary>
        /// An entry whose id and rating both come from the wrapped clan data, so it reflects
        /// whatever rating that data holds.
        /// </summary>
        public class RatingEntry : RatingTopEntry<Extension>
        {
            public RatingEntry(Extension extension) : base(extension)
            {
            }

            public override int GetId()
            {
                return Ext.Clan.Id;
            }

            public override int GetRating()
            {
                return Ext.Clan.Rating;
            }
        }

        public class ClanRatingEntry : RatingTopEntry<Extension>
        {
            /// <summary>
            /// The war rating, fixed at construction; GetRating returns it whatever rating the clan
            /// data holds.
            /// </summary>
            private readonly int _clanRating;

            public ClanRatingEntry(Extension extension, int clanRating) : base(extension)
            {
                _clanRating = clanRating;
            }

            public override int GetId()
            {
                return Ext.Clan.Id;
            }

            public override int GetRating()
            {
                return _clanRating;
            }
        }
    }
}
