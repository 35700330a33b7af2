/*
 * Base of the restriction checks built from serialized settings. Create maps each restriction type
 * to its subclass. Check runs the subclass's InternalCheck and then applies the Negate flag. Types
 * without a client subclass get a private one that always reports false, so with Negate set such a
 * restriction counts as met. Subclasses share CheckByCompareType to compare an actual value with a
 * required one. Descriptions are localization keys, looked up only when requested.
 */
using Sh.Restrictions.Context;
using Sh.Settings;
using Sh.Utils.Log;

namespace Sh.Restrictions
{
    /// <summary>
    /// One condition from the settings. Negate turns the result of the check around. Types the
    /// client has no rule for are checked by the server only and count as not met here.
    /// </summary>
    public abstract class BaseRestriction
    {
        /// <summary>
        /// Kept for its type, Negate flag and description, and so subclasses can read their
        /// extensions from it.
        /// </summary>
        protected readonly Restriction _serialized;

        protected BaseRestriction(Restriction serialized)
        {
            _serialized = serialized;
        }

        public static BaseRestriction Create(Restriction serialized)
        {
            switch (serialized.Type)
            {
                case Restriction.Types.Type.UNIT_WORKING_IN_ROOM:
                    return new RestrictionUnitWorkingInRoom(serialized);
                case Restriction.Types.Type.ROOM_EXISTING_GRADE:
                    return new RestrictionRoom(serialized);
                case Restriction.Types.Type.ZONE_COMPLETED:
                    return new RestrictionZoneCompleted(serialized);
                case Restriction.Types.Type.PVE_COMPLETED_COUNT:
                    return new RestrictionPveCompletedCount(serialized);
                case Restriction.Types.Type.UNIT_WITH_MAX_STAT:
                    return new RestrictionUnitWithMaxStat(serialized);
                case Restriction.Types.Type.PREMIUM:
                    return new RestrictionPremiumPurchased(serialized);
                case Restriction.Types.Type.CONSTELLATION_ITEM_LEVEL:
                    return new RestrictionConstellationItemLevel(serialized);
                case Restriction.Types.Type.UNIT_STAT:
                    return new RestrictionUnitStat(serialized);
                default:
                    // Unknown and server-only types land here instead of throwing, so every
                    // serialized restriction yields an object.
                    return new RestrictionNotCheckedOnClient(serialized);
            }
        }

        public Restriction.Types.Type Type
        {
            get { return _serialized.Type; }
        }

        public bool Check(RestrictionContext context)
        {
            // A null context is replaced with RestrictionContext.Simple, so InternalCheck never
            // receives null.
            var result = InternalCheck(context ?? RestrictionContext.Simple);
            // Example: a check that returns false, with Negate set, makes Check return true.
            return _serialized.Negate ? !result : result;
        }

        protected abstract bool InternalCheck(RestrictionContext context);

        public bool HasDescription()
        {
            return !string.IsNullOrEmpty(_serialized.Description);
        }

        public virtual string GetDescription()
        {
            // The description is a key. An empty or null key gives an empty string and no lookup.
            return HasDescription() ? Localization.Get(_serialized.Description) : string.Empty;
        }

        /// <summary>
        /// Compares the actual value with the required one: MORE means actual &gt; required.
        /// </summary>
        protected bool CheckByCompareType(CompareType compareType, int required, int actual)
        {
            // Example: MORE_OR_EQUAL with required 5 passes for actual 5 and 7, and fails for 4.
            switch (compareType)
            {
                case CompareType.EQUAL:
                    return actual == required;
                case CompareType.LESS:
                    return actual < required;
                case CompareType.LESS_OR_EQUAL:
                    return actual <= required;
                case CompareType.MORE:
                    return actual > required;
                case CompareType.MORE_OR_EQUAL:
                    return actual >= required;
                default:
                    // An unrecognized compare type is logged and treated as not met.
                    Logger.ErrorFormat("BaseRestriction.CheckByCompareType unknown compare type {0}", compareType);
                    return false;
            }
        }

        private class RestrictionNotCheckedOnClient : BaseRestriction
        {
            public RestrictionNotCheckedOnClient(Restriction serialized) : base(serialized)
            {
            }

            protected override bool InternalCheck(RestrictionContext context)
            {
                return false;
            }
        }
    }
}
