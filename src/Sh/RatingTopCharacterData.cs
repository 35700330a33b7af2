/*
 * Adapts a character and its optional clan for rating-top lists: the extension supplies the clan
 * name and emblem, and the generic entry reads its id and rating straight from the character.
 */
using Sh.Clans;
using Sh.ServerInteraction;

namespace Sh
{
    public class RatingTopCharacterDataExtension
    {
        public Character Character;
        public IClanData ClanData;

        /// <summary>
        /// With no clan data the name falls back to a localized empty-clan text, and the emblem
        /// below becomes null.
        /// </summary>
        public string ClanName => ClanData != null
            ? ClanData.Name
            : Localization.Get("LID.Clans.EmptyClan");

        public ClanInfo.Types.ClanEmblem ClanEmblem => ClanData?.Emblem;
    }

    public class RatingTopCharacterEntry<TDataExtension> : RatingTopEntry<TDataExtension> where TDataExtension : RatingTopCharacterDataExtension
    {
        public RatingTopCharacterEntry(TDataExtension extension) : base(extension)
        {
        }

        public override int GetId()
        {
            return Ext.Character.Id;
        }

        public override int GetRating()
        {
            return Ext.Character.Rating;
        }
    }
}
