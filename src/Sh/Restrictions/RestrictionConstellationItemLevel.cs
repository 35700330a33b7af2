/*
 * Restriction on the level of one constellation item belonging to the hero of the current
 * location. The item's id and the required level come from the restriction's extension, and the
 * levels are compared through CheckByCompareType.
 */
using Sh.Restrictions.Context;
using Sh.Settings;

namespace Sh.Restrictions
{
    /// <summary>
    /// Met when the hero's constellation item (talent or relic) has the required level.
    /// </summary>
    public class RestrictionConstellationItemLevel : BaseRestriction
    {
        private readonly ConstellationItemLevelRestriction _extension;

        public RestrictionConstellationItemLevel(Restriction serialized) : base(serialized)
        {
            _extension = serialized.GetExtension(ConstellationItemLevelRestriction.Ext);
        }

        public int GetItemId()
        {
            return _extension.ConstellationItemId;
        }

        protected override bool InternalCheck(RestrictionContext context)
        {
            var hero = Game.LocationExists() ? Game.Instance.Location.Heroes.GetHero() : null;
            var item = hero == null ? null : hero.GetConstellations().GetItemById(_extension.ConstellationItemId);
            // With no location, no hero or no such item, the level counts as 0. So a LESS
            // restriction can still pass: LESS than 3 gives true.
            var level = item == null ? 0 : item.GetCurrentLevel();
            return CheckByCompareType(_extension.CompareType, _extension.ConstellationItemLevel, level);
        }
    }
}
