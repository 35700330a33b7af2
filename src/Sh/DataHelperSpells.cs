/*
 * Reads three repeated settings messages, factory spells, portal spells and crusade spells,
 * through one shared data reader. SetDataReader and Clear always touch all three collections
 * together, so they stay on the same settings. Id lookups return the first match or null.
 * GetSpellProvider checks the kinds in order and wraps the first spell found in the matching
 * provider.
 */
using System.Collections.Generic;
using System.Linq;
using Sh.Rooms.SpellFactory;
using Sh.Settings;

namespace Sh
{
    /// <summary>
    /// Spells of the settings: the factories' spells, the portal's and the crusade's, each by id
    /// or by the ability they cast.
    /// </summary>
    public class DataHelperSpells : IDataHelperElement
    {
        private readonly IMessagesCollection<Spell> _spells;
        private readonly IMessagesCollection<PortalSpell> _portalSpells;
        private readonly IMessagesCollection<CrusadeSpell> _crusadeSpells;

        public DataHelperSpells()
        {
            _spells = MessagesReaderFactory.CreateForRepeated(Spell.DefaultInstance, SettingsTags.Spells);
            _portalSpells = MessagesReaderFactory.CreateForRepeated(PortalSpell.DefaultInstance, SettingsTags.PortalSpells);
            _crusadeSpells = MessagesReaderFactory.CreateForRepeated(CrusadeSpell.DefaultInstance, SettingsTags.CrusadeSpells);
        }

        public void SetDataReader(LazyCodedInputStreamReader reader)
        {
            _spells.SetDataReader(reader);
            _portalSpells.SetDataReader(reader);
            _crusadeSpells.SetDataReader(reader);
        }

        public void Clear()
        {
            _spells.Clear();
            _portalSpells.Clear();
            _crusadeSpells.Clear();
        }

        public bool ContainsSpell(int id)
        {
            // Counts factory spells only: an id found only among portal or crusade spells gives
            // false.
            return GetSpell(id) != null;
        }

        public Spell GetSpell(int id)
        {
            // Each lookup scans the whole collection from the start on every call.
            return _spells.GetCollection().FirstOrDefault(spell => spell.Id == id);
        }

        public PortalSpell GetPortalSpell(int id)
        {
            return _portalSpells.GetCollection().FirstOrDefault(spell => spell.Id == id);
        }

        public CrusadeSpell GetCrusadeSpell(int id)
        {
            return _crusadeSpells.GetCollection().FirstOrDefault(spell => spell.Id == id);
        }

        /// <summary>
        /// The spell of any kind with the id: a factory spell, else a portal one, else a crusade
        /// one; null for an unknown id.
        /// </summary>
        public ISpellProvider GetSpellProvider(int id)
        {
            // The order settles ties: an id present among both factory and portal spells yields
            // the factory provider.
            Spell spell = GetSpell(id);
            if (spell != null)
            {
                return new NormalSpellProvider(spell);
            }
            PortalSpell portalSpell = GetPortalSpell(id);
            if (portalSpell != null)
            {
                return new PortalSpellProvider(portalSpell);
            }
            CrusadeSpell crusadeSpell = GetCrusadeSpell(id);
            return crusadeSpell != null ? new CrusadeSpellProvider(crusadeSpell) : null;
        }

        public Spell GetSpellByAbilityId(int abilityId)
        {
            return _spells.GetCollection().FirstOrDefault(spell => spell.AbilityId == abilityId);
        }

        public PortalSpell GetPortalSpellByAbilityId(int abilityId)
        {
            return _portalSpells.GetCollection().FirstOrDefault(spell => spell.AbilityId == abilityId);
        }

        public CrusadeSpell GetCrusadeSpellByAbilityId(int abilityId)
        {
            return _crusadeSpells.GetCollection().FirstOrDefault(spell => spell.AbilityId == abilityId);
        }

        /// <summary>
        /// The spells a room of this kind and grade produces.
        /// </summary>
        public IList<Spell> GetSpellForRoomArticle(Room room)
        {
            if (room == null)
            {
                // A null room gives a new empty list, so callers can iterate it without a check.
                return new List<Spell>();
            }
            // Includes every grade up to the room's own: a grade 3 room gets spells of its room id
            // with factory grades 1, 2 and 3, but not grade 4.
            return _spells.GetCollection().Where(spell => spell.FactoryRoomId == room.Id && spell.FactoryRoomGrade <= room.Grade).ToList();
        }

        /// <summary>
        /// Every spell of the production factory's kind, at any grade.
        /// </summary>
        public List<Spell> GetSpellsForProductionFactory(SpellFactoryRoom room)
        {
            return _spells.GetCollection().Where(spell => spell.FactoryRoomId == room.BaseArticle.Id).ToList();
        }

        public List<Spell> GetSpellsForUpgradeFactory(int upgradeRoomId)
        {
            // Matches the upgrade room id, not the factory room id, so one spell can appear both
            // here and in the factory lists.
            return _spells.GetCollection().Where(spell => spell.UpgradeRoomId == upgradeRoomId).ToList();
        }
    }
}
