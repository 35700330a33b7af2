/*
 * Declares one collection set as a hub. It exposes the set's data and hands out separate managers
 * for progress, cards, collector's pass, time, quests and notification counters. It also gives the
 * festival rating, shop, ad controller, travel zone and full-reward view. Callers fetch the
 * sub-manager they need and work through it.
 */
using Sh.Collections.Data;
using Sh.Festivals;
using Sh.Festivals.RatingTop;
using Sh.Festivals.TravelZone;
using Sh.Settings;
using CollectionSet = Sh.Collections.Data.CollectionSet;

namespace Sh.Collections
{
    public interface ICollectionSetManager
    {
        CollectionSet Data { get; }

        ICollectionsProgressManager GetProgress();

        ICollectionsCardsManager GetCards();

        ICollectorsPassManager GetCollectorsPass();

        ICollectionTimeManager GetTime();

        ICollectionQuestsManager GetQuests();

        FestivalRatingTop GetRating();

        IFestivalShop GetShop();

        FestivalAdController GetAd();

        IFestivalTravelZone GetTravelZone();

        UniqueItemView GetFullRewardUniqueView();

        ICollectionNotificationCounters GetCounters();
    }
}
