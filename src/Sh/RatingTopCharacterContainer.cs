/*
 * Builds rating-top entries for characters from a server reply that pairs each character with a
 * clan id. The constructor joins every character to its clan data; entries are created lazily on
 * the first GetRatingEntriesList call, then ordered once through DefaultSort.
 */
using System.Collections.Generic;
using System.Linq;
using Sh.Clans;
using Sh.ServerInteraction;

namespace Sh
{
    public abstract class RatingTopCharacterContainer<TRatingEntry, TDataExtension> : RatingTopContainer<TRatingEntry, TDataExtension>
        where TRatingEntry : RatingTopEntry<TDataExtension>
        where TDataExtension : RatingTopCharacterDataExtension, new()
    {
        private bool _init;


        protected abstract TRatingEntry CreateRatingEntry(TDataExtension extension);

        protected readonly List<TDataExtension> ExtensionsList = new List<TDataExtension>();



        protected RatingTopCharacterContainer(CharactersWithClansInfo characters)
        {
            // ToDictionary throws if the reply lists the same clan id twice.
            var dictClan = characters.ClanInfoList.ToDictionary(clanInfo => clanInfo.Id, clanInfo => (IClanData) new ClanData(clanInfo));
            foreach (CharactersWithClansInfo.Types.CharacterWithClan character in characters.CharactersList)
            {
                var extension = new TDataExtension();
                extension.Character = character.Character;
                // A character whose clan id has no matching clan info gets null ClanData rather
                // than failing.
                extension.ClanData = dictClan.ContainsKey(character.ClanId) ? dictClan[character.ClanId] : null;
                ExtensionsList.Add(extension);
            }
        }

        protected virtual void DefaultSort()
        {
            SortDescending(true, true);
        }

        public override List<TRatingEntry> GetRatingEntriesList()
        {
            if (_init)
            {
                return RatingEntriesList;
            }
            // Set before building, so every later call returns the same list unchanged, without
            // rebuilding entries or sorting again.
            _init = true;
            foreach (var extension in ExtensionsList)
            {
                RatingEntriesList.Add(CreateRatingEntry(extension));
            }
            DefaultSort();
            return RatingEntriesList;
        }
    }
}
