/*
 * Checks a read-only list of restrictions, returning one bool.
 */
using System.Collections.ObjectModel;
using Sh.Settings;

namespace Sh.Rewards.Parser
{
    public interface IRestrictionsChecker
    {
        bool CheckRestrictions(ReadOnlyCollection<Restriction> restrictions);
    }
}
