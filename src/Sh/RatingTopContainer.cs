/*
 * Base class for leaderboards. Subclasses fill the entry list, and a sort then orders it by rating
 * and breaks ties by id. Places are then renumbered from 1 in list order.
 */
using System;
using System.Collections.Generic;

namespace Sh
{
    public abstract class RatingTopContainer<TRatingEntry, TDataExtension> where TRatingEntry : RatingTopEntry<TDataExtension>
    {
        protected readonly List<TRatingEntry> RatingEntriesList = new List<TRatingEntry>();

        public virtual List<TRatingEntry> GetRatingEntriesList()
        {
            return RatingEntriesList;
        }

        /// <summary>
        /// Compares ratings scaled by sign, then ids. For example, a descending sort with
        /// idAdditionalSign 1, equal ratings and ids 5 and 3 gives -1 * Sign(3 - 5) = 1, so id 3
        /// goes first.
        /// </summary>
        private int SortByRatingAndId(TRatingEntry left, TRatingEntry right, int sign, int idAdditionalSign)
        {
            var result = sign * Math.Sign(left.GetRating() - right.GetRating());
            if (result == 0)
            {
                result = idAdditionalSign * sign * Math.Sign(right.GetId() - left.GetId());
            }
            return result;
        }

        public void SortAscending(bool recalculatePlaces = true, bool idDescending = true)
        {
            RatingEntriesList.Sort((left, right) => SortByRatingAndId(left, right, 1, idDescending ? 1 : -1));
            if (recalculatePlaces)
                RecalculatePlaces();
        }

        public void SortDescending(bool recalculatePlaces = true, bool idAscending = true)
        {
            RatingEntriesList.Sort((left, right) => SortByRatingAndId(left, right, -1, idAscending ? 1 : -1));
            if (recalculatePlaces)
                RecalculatePlaces();
        }

        /// <summary>
        /// Place is the 1-based list index, so entries with equal ratings still get distinct
        /// places.
        /// </summary>
        protected void RecalculatePlaces()
        {
            for (int i = 0; i < RatingEntriesList.Count; i++)
            {
                var entry = RatingEntriesList[i];
                entry.Place = i + 1;
            }
        }
    }
}
