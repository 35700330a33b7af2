/*
 * Takes the highest base value of one configured stat among the location's units and passes when
 * that maximum lies inside a configured inclusive range. GetData returns the configuration.
 */
namespace Sh.Restrictions
{
    using System.Linq;
    using Sh.Restrictions.Context;
    using Sh.Settings;

    public class RestrictionUnitWithMaxStat : BaseRestriction
    {
        private readonly UnitWithMaxStatRestriction _extension;

        public RestrictionUnitWithMaxStat(Restriction serialized) : base(serialized)
        {
            this._extension = _serialized.GetExtension<UnitWithMaxStatRestriction>(UnitWithMaxStatRestriction.Ext);
        }

        protected override bool InternalCheck(RestrictionContext context)
        {
            // With no game or location there are no units to read, so the check fails.
            if (Game.Instance == null || Game.Instance.Location == null)
            {
                return false;
            }

            // Queued units count as 0 and an empty unit set also gives 0. A range with Min 0 can
            // therefore pass with no eligible units.
            int count = Game.Instance.Location.Units.Empty
                ? 0
                : Game.Instance.Location.Units.Max(unit =>
                    unit.InQueue ? 0 : unit.GetStats().GetBase(_extension.Stat).ExactInt());
            
            return count >= this._extension.StatValueRange.Min && count <= this._extension.StatValueRange.Max;
        }

        public UnitWithMaxStatRestriction GetData()
        {
            return this._extension;
        }
    }
}
