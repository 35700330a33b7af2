/*
 * Restriction that passes once the PvE travel-map zone named by its extension is completed in the
 * current session, and whose description is localized with that zone's title.
 */
using Sh.Restrictions.Context;
using Sh.Settings;
using UnityEngine;

namespace Sh.Restrictions
{
    internal class RestrictionZoneCompleted : BaseRestriction
    {
        private readonly ZoneCompletedRestriction _extension;

        public RestrictionZoneCompleted(Restriction serialized)
            : base(serialized)
        {
            _extension = _serialized.GetExtension(ZoneCompletedRestriction.Ext);
        }

        public override string GetDescription()
        {
            var descriptionBase = _serialized.Description;
            var zone = DataHelper.TravelMap.GetZoneById(_extension.ZoneId);
            // If the zone id is not found, an empty string fills the title argument so the
            // description still renders.
            return Localization.Get(descriptionBase, zone != null ? Localization.Get(zone.Title) : string.Empty);
        }

        protected override bool InternalCheck(RestrictionContext context)
        {
            // The context is ignored; only session progress matters.
            return Main.Instance.Session.TravelMap.PvE.IsZonePassed(_extension.ZoneId);
        }
    }
}
