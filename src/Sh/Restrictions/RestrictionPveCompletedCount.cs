/*
 * Passes when the number of passed PvE travel-map points in one configured zone reaches a
 * configured count, and describes itself with a localized text showing that count.
 */
namespace Sh.Restrictions
{
    using Sh.Restrictions.Context;
    using Sh.Settings;

    internal class RestrictionPveCompletedCount : BaseRestriction
    {
        private readonly PveCompletedCountRestriction _extension;

        public RestrictionPveCompletedCount(Restriction serialized) : base(serialized)
        {
            this._extension = serialized.GetExtension<PveCompletedCountRestriction>(PveCompletedCountRestriction.Ext);
        }

        protected override bool InternalCheck(RestrictionContext context)
        {
            // The comparison is inclusive, so with CompletedCount 5, exactly 5 passed points in
            // the zone already passes.
            return Main.Instance.Session.TravelMap.PvE
                .GetPassedPointCountInZone(DataHelper.TravelMap.GetZoneById(this._extension.ZoneId)) >= this._extension.CompletedCount;
        }

        public override string GetDescription()
        {
            var descriptionKey = this._serialized.Description;
            return Localization.Get(descriptionKey, new object[] { this._extension.CompletedCount.ToString() });
        }
    }
}
