/*
 * Builds the default character rating top. The base constructor pairs each character with its clan
 * data, then this constructor adds each character's position change from the server's top entries,
 * matched by character Id. Entries are created lazily on the first list request and report the
 * character's own rating.
 */
using System.Collections.Generic;
using System.Linq;
using Sh.ServerInteraction;

namespace Sh
{
    public class RatingTopCharacterContainerDefault : RatingTopCharacterContainer<RatingTopCharacterContainerDefault.RatingEntry, RatingTopCharacterContainerDefault.Extension>
    {
        public readonly string Locale;

        /// <summary>
        /// The base constructor runs first, so ExtensionsList is already filled here.
        /// </summary>
        public RatingTopCharacterContainerDefault(string locale, CharactersWithClansInfo characters, IList<PlayersTopResponse.Types.TopEntry> topEntries) : base(characters)
        {
            Locale = locale;
            // ToDictionary throws on a duplicate CharacterId in topEntries.
            var dictPosDiff = topEntries.ToDictionary(entry => entry.CharacterId, entry => entry.PositionDiff);
            // This loop runs after the base constructor, so it covers every character from the
            // server list.
            foreach (var extension in ExtensionsList)
            {
                // Characters missing from topEntries get a PositionDelta of 0.
                extension.PositionDelta = dictPosDiff.ContainsKey(extension.Character.Id) ? dictPosDiff[extension.Character.Id] : 0;
            }
        }

        protected override RatingEntry CreateRatingEntry(Extension extension)
        {
            return new RatingEntry(extension);
        }

        public class Extension : RatingTopCharacterDataExtension
        {
            /// <summary>
            /// Copied from the matching top entry's PositionDiff, looked up by the character's Id.
            /// </summary>
            public int PositionDelta;
        }

        public class RatingEntry : RatingTopCharacterEntry<Extension>
        {
            public RatingEntry(Extension extension) : base(extension)
            {
            }

            public override int GetRating()
            {
                // The rating comes straight from the character record, not from the top entries.
                return Ext.Character.Rating;
            }
        }
    }
}
