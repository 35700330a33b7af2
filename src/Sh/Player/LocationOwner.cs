/*
 * Holds the id, name, rating, level and optional clan of the character that owns the currently
 * loaded location, copied from server data by Load.
 */
using JetBrains.Annotations;
using Sh.Clans;
using Sh.ServerInteraction;

namespace Sh.Player
{
    public class LocationOwner
    {
        public int Id { get; private set; }
        public string Name { get; private set; }
        public int Rating { get; private set; }
        public int Level { get; private set; }

        [CanBeNull]
        public IClanData ClanDataFromLocationLoad { get; private set; }
        
        public void Load(Character data, ClanInfo clan)
        {
            Id = data.Id;
            Name = data.Name;
            Rating = data.Rating;
            Level = data.Level;
            // The clan is replaced on every Load, so a null clan clears any earlier value instead
            // of keeping it.
            ClanDataFromLocationLoad = clan != null ? new ClanData(clan) : null;
        }

        /// <summary>
        /// The setters change only these local copies; the next Load overwrites them.
        /// </summary>
        public void SetLevel(int value)
        {
            Level = value;
        }

        public void SetName(string value)
        {
            Name = value;
        }
    }
}
