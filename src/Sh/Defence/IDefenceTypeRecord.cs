/*
 * Declares one defence type at its grade: settings data, upgrade state, its subtype records and
 * the selected one, and the upgrade price. The unlock and upgrade-unlock checks return a
 * restrictions-helper result rather than a bool, and OnUnlocked uses VoidDelegate.
 */
using System.Collections.Generic;
using JetBrains.Annotations;
using Sh.Data;
using Sh.Settings;

namespace Sh.Defence
{
    public interface IDefenceTypeRecord
    {
        event VoidDelegate OnUnlocked;

        int Id { get; }

        int Grade { get; }

        bool HasUpgrade();

        DefenceType Data { get; }

        IUpgradeState UpgradeState { get; }

        IEnumerable<IDefenceSubtypeRecord> GetSybTypes();

        DefenceRestrictionsHelper.CheckResult IsUnlocked();

        DefenceRestrictionsHelper.CheckResult IsUpgradeUnlocked();

        IDefenceSubtypeRecord GetSelectedSubtype();

        ResourcesCollection GetUpgradePrice();
    }
}
