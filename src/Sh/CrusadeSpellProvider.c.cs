/*
 * Supplies spell data for a crusade spell. Id, ability, icon and name come straight from the
 * CrusadeSpell settings. The grade is looked up from the throne room grade of the current
 * location, and the count comes from the session's active crusade. AddToStorage does nothing.
 */
using Sh.Crusade;
using Sh.Settings;
using Log = Sh.Utils.Log;

namespace Sh
{
    public class CrusadeSpellProvider : ISpellProvider
    {
        private readonly CrusadeSpell _spell = null;

        public CrusadeSpellProvider(CrusadeSpell spell)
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

        /// <summary>
        /// Falls back to grade 1 outside the player's own normal location or when no entry matches.
        /// The first entry whose throne equals the throne room grade wins. Example: throne grade 3
        /// with entries (2→1, 3→2) returns 2.
        /// </summary>
        public int GetGrade()
        {
            if (Game.IsNotOurNormalLocation())
            {
                Log.Logger.Warning("PortalSpellProvider.GetGrade: Game.IsNotOurNormalLocation()");

                return 1;
            }

            int grade = Game.Instance.Location.Rooms.GetThroneRoomGrade();

            foreach (CrusadeSpell.Types.Grade gradesItem in _spell.GradesList)
            {
                if (gradesItem.Throne == grade)
                {
                    return gradesItem.Grade_;
                }
            }

            Log.Logger.WarningFormat(
                "Unknown grade from spell with id {0} and throne {1}",
                _spell.Id,
                grade
            );

            return 1;
        }

        public int GetTotalSpellsCount()
        {
            CrusadeManager crusadeManager = Main.Instance.Session.CrusadeManager;

            // Returns 0 when no crusade is active, before Active is read.
            if (!crusadeManager.HasActive)
            {
                return 0;
            }

            return crusadeManager.Active.Spells.GetTotalSpellsCount(_spell.Id);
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
            // Returns a fixed key for every crusade spell, unlike NormalSpellProvider, which
            // returns an empty string.
            return "LID.Crusade.Shop.YouReceive";
        }

        public void AddToStorage(int count)
        {
        }
    }
}
