/*
 * Declares one defence subtype at its grade: id, settings data for the subtype and grade, applied
 * state, its parent type record and the enabling price. Its restriction check also outputs a
 * locked description. Both events use the parameterless VoidDelegate.
 */
using Sh.Data;
using Sh.Settings;

namespace Sh.Defence
{
    public interface IDefenceSubtypeRecord
    {
        int Id { get; }

        int Grade { get; }

        DefenceSubtype Data { get; }

        DefenceSubtype.Types.DefenceSubtypeGrade GradeData { get; }

        bool IsApplied { get; }

        IDefenceTypeRecord Type { get; }

        bool CheckApplyRestrictions(out string lockedDescription);

        ResourcesCollection GetEnablePrice();

        event VoidDelegate OnUpgrade;

        event VoidDelegate OnAppliedStateChanged;
    }
}
