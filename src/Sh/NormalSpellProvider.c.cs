/*
 * Supplies spell data for a regular Spell. Id, ability, icon and name come from settings. The
 * grade, the produced count and reward storage each go through a room in the player's own normal
 * location, found by room type. Each method logs and falls back when the location or the room is
 * missing.
 */
using Sh.Rooms;
using Sh.Rooms.SpellFactory;
using Sh.Settings;
using Log = Sh.Utils.Log;

namespace Sh
{
    public class NormalSpellProvider : ISpellProvider
    {
        private readonly Spell _spell = null;

        public NormalSpellProvider(Spell spell)
        {
            _spell = spell;
        }

        public int GetId()
        {
            return _spell.Id;
        }

        public int GetAbilityId()
        {
            return _spell.AbilityId;
        }

        public int GetGrade()
        {
            if (Game.IsNotOurNormalLocation())
            {
                Log.Logger.Warning("PortalSpellProvider.GetGrade: Game.IsNotOurNormalLocation()");

                return 1;
            }

            // The grade comes from the spell upgrade factory room. When that room is absent, grade
            // 1 is returned.
            RoomBase spellUpgradeFactoryRoom = Game.Instance.Location.Rooms.GetRoomByType(
                Room.Types.Type.SPELL_UPGRADE_FACTORY
            );

            if (spellUpgradeFactoryRoom == null)
            {
                Log.Logger.Warning("PortalSpellProvider.GetGrade: spellUpgradeFactoryRoom == null");

                return 1;
            }

            return spellUpgradeFactoryRoom.GetSpellUpgradeFactory().GetSpellGrade(_spell);
        }

        public int GetTotalSpellsCount()
        {
            // The fallbacks here return 1, not 0, both outside the player's own location and when
            // the spell factory room is missing.
            if (Game.IsNotOurNormalLocation())
            {
                Log.Logger.Warning("PortalSpellProvider.GetTotalSpellsCount: Game.IsNotOurNormalLocation()");

                return 1;
            }

            RoomBase spellFactoryRoomBase = Game.Instance.Location.Rooms.GetRoomByType(
                Room.Types.Type.SPELL_FACTORY
            );

            if (spellFactoryRoomBase == null)
            {
                Log.Logger.Warning("PortalSpellProvider.GetTotalSpellsCount: spellFactoryRoomBase == null");

                return 1;
            }

            // The count is the factory's produced total for this spell id.
            return spellFactoryRoomBase.GetSpellFactory().GetProducedSpellCount(_spell.Id);
        }

        public string GetIcon()
        {
            return _spell.Icon;
        }

        public string GetNameLid()
        {
            return _spell.Name;
        }

        public string GetPurchaseDescriptionLid()
        {
            return string.Empty;
        }

        /// <summary>
        /// Rewards go into the spell factory, and only while on the player's own normal location. A
        /// missing room is logged at plain level, while a room without a factory is logged as an
        /// error.
        /// </summary>
        public void AddToStorage(int count)
        {
            if (!Game.IsOurNormalLocation())
            {
                Log.Logger.Error("Can't apply spell reward while not on location");

                return;
            }

            RoomBase factoryRoom = Game.Instance.Location.Rooms.GetRoomByType(Room.Types.Type.SPELL_FACTORY);

            if (factoryRoom == null)
            {
                Log.Logger.Log("Can't find spell factory for giveout spell!");

                return;
            }

            SpellFactoryRoom factory = factoryRoom.GetSpellFactory();

            if (factory == null)
            {
                Log.Logger.Error("Can't find spell factory for giveout spell!");

                return;
            }

            // GetId is passed, so the reward is keyed by the settings spell id.
            factory.AddSpellFromReward(GetId(), count);
        }
    }
}
