using System.Collections.Generic;
using System.Linq;
using Sh.Restrictions.Context;

namespace Sh.Restrictions
{
    /// <summary>
    /// The outcome of checking a collection: true when every restriction is met, otherwise the
    /// data (restriction, description...) of each one that is not.
    /// </summary>
    public class RestrictionsResult<TResult>
    {
        private readonly List<TResult> _notCompletedData;

        public RestrictionsResult(IEnumerable<BaseRestriction> restrictions, RestrictionContext context, System.Func<BaseRestriction, TResult> resultGetter)
        {
            _notCompletedData = restrictions.Where(restriction => !restriction.Check(context)).Select(resultGetter).ToList();
        }

        public bool Completed
        {
            get { return _notCompletedData.Count == 0; }
        }

        public IEnumerable<TResult> NotCompletedData
        {
            get { return _notCompletedData; }
        }

        public static implicit operator bool(RestrictionsResult<TResult> result)
        {
            return result != null && result.Completed;
        }
    }
}
