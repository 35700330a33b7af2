/*
 * Turns serialized restrictions into runtime restrictions through BaseRestriction.Create and
 * reports whether all of them hold for a context. The CheckOrGet methods pass the collection, the
 * context and a per-restriction selector to RestrictionsResult. Their shortcuts select either the
 * restriction itself or its description. Enumeration and GetAllDescriptions walk the restrictions
 * in the order they were supplied.
 */
namespace Sh.Restrictions
{
    using System.Linq;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using Sh.Restrictions.Context;
    using Sh.Settings;

    public class RestrictionsCollection : IEnumerable<BaseRestriction>
    {
        private readonly List<BaseRestriction> _restrictions = new List<BaseRestriction>();

        public RestrictionsCollection(IEnumerable<Restriction> restrictions)
        {
            // Conversion happens eagerly here, so the source sequence is enumerated once and each
            // restriction is created once.
            this._restrictions.AddRange(restrictions.Select<Restriction, BaseRestriction>(BaseRestriction.Create));
        }

        public RestrictionsCollection(Restriction restriction)
        {
            this._restrictions.Add(BaseRestriction.Create(restriction));
        }

        public bool Check(RestrictionContext context)
        {
            // All stops at the first failing restriction and returns true for an empty collection.
            return this._restrictions.All(restriction => restriction.Check(context));
        }

        public RestrictionsResult<TResult> CheckOrGetNotCompletedData<TResult>(RestrictionContext context, System.Func<BaseRestriction, TResult> resultGetter)
        {
            return new RestrictionsResult<TResult>(this, context, resultGetter);
        }

        public RestrictionsResult<BaseRestriction> CheckOrGetNotCompleted(RestrictionContext context)
        {
            return this.CheckOrGetNotCompletedData(context, restriction => restriction);
        }

        public RestrictionsResult<string> CheckOrGetNotCompletedDescriptions(RestrictionContext context)
        {
            return this.CheckOrGetNotCompletedData(context, restriction => restriction.GetDescription());
        }

        public IEnumerator<BaseRestriction> GetEnumerator()
        {
            return this._restrictions.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        public ReadOnlyCollection<string> GetAllDescriptions()
        {
            List<string> descriptions = new List<string>();

            foreach (var restriction in this._restrictions)
            {
                // Restrictions without a description are skipped, so the returned list can be
                // shorter than the collection.
                if (restriction.HasDescription())
                {
                    descriptions.Add(restriction.GetDescription());
                }
            }

            return descriptions.AsReadOnly();
        }
    }
}
