using Sh.Settings;
using Log = Sh.Utils.Log;

namespace Sh
{
    /// <summary>
    /// Spell data for portal spells; grade follows the throne room grade and the count is what
    /// the portal holds.
    /// </summary>
    public class PortalSpellProvider : ISpellProvider
    {
        private readonly PortalSpell _spell;

        public PortalSpellProvider(PortalSpell spell)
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
            int grade = Game.Instance.Location.Rooms.GetThroneRoomGrade();
            foreach (PortalSpell.Types.Grade gradesItem in _spell.GradesList)
            {
                if (gradesItem.Throne == grade)
                {
                    return gradesItem.Grade_;
                }
            }
            Log.Logger.WarningFormat("Unknown grade from spell with id {0} and throne {1}", _spell.Id, grade);
            return 1;
        }

        public int GetTotalSpellsCount()
        {
            return Main.Instance.Session.TravelMap.Portal.GetPortalSpellCount(_spell.Id);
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
            return "LID.Portal.Shop.YouReceive";
        }

        /// <summary>
        /// Portal spells are kept by the portal, not the spell factory; rewards are ignored here.
        /// </summary>
        public void AddToStorage(int count)
        {
        }
    }
}
