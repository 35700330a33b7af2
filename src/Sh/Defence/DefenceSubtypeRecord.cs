/*
 * Runtime record of one defence subtype: its data, the grade entry currently selected, the owning
 * type record and whether it is applied. SetApplied and SetGrade change state only when the new
 * value differs, and then raise OnAppliedStateChanged or OnUpgrade. Unknown grades are rejected
 * with a log message. CheckApplyRestrictions first asks the owning type whether it is unlocked,
 * then checks the subtype's own restrictions.
 */
using System.Linq;
using Sh.Restrictions;
using Sh.Restrictions.Context;
using Sh.Settings;
using Sh.Utils.Log;

namespace Sh.Defence
{
    public class DefenceSubtypeRecord : IDefenceSubtypeRecord
    {
        public DefenceSubtypeRecord(DefenceSubtype data, int grade, IDefenceTypeRecord type)
        {
            Data = data;
            IsApplied = false;
            _type = type;
            // The grade is expected to exist in Data.GradesList; GetGrade gives null otherwise,
            // and Grade and GetEnablePrice read through _grade.
            _grade = GetGrade(grade);
        }

        public int Grade
        {
            get { return _grade.Grade; }
        }

        public DefenceSubtype Data { get; private set; }
        public DefenceSubtype.Types.DefenceSubtypeGrade GradeData
        {
            get { return _grade; }
        }
        public bool IsApplied { get; private set; }

        public event VoidDelegate OnAppliedStateChanged;
        public event VoidDelegate OnUpgrade;

        public int Id
        {
            get { return Data.Id; }
        }
        public IDefenceTypeRecord Type
        {
            get { return _type; }
        }
        private readonly IDefenceTypeRecord _type;
        private DefenceSubtype.Types.DefenceSubtypeGrade _grade;

        /// <summary>
        /// Setting the current value again is a no-op and raises no event.
        /// </summary>
        public void SetApplied(bool value)
        {
            if (IsApplied == value)
            {
                return;
            }
            IsApplied = value;
            if (OnAppliedStateChanged != null)
            {
                OnAppliedStateChanged();
            }
        }

        public void SetGrade(int grade)
        {
            if (Grade == grade)
            {
                return;
            }
            // A grade missing from the data is logged and ignored, so the current grade stays and
            // OnUpgrade is not raised.
            if (!HasGrade(grade))
            {
                Logger.Error(string.Format("SetGrade: no defence subtype grade {0} {1}", Id, grade));
                return;
            }
            _grade = GetGrade(grade);
            if (OnUpgrade != null)
            {
                OnUpgrade();
            }
        }

        public bool CheckApplyRestrictions(out string lockedDescription)
        {
            // A locked type takes precedence: its long description is returned and the subtype
            // restrictions are not evaluated.
            DefenceRestrictionsHelper.CheckResult typeCheckResult = Type.IsUnlocked();
            if (!typeCheckResult.Available)
            {
                lockedDescription = typeCheckResult.LongDescription;
                return false;
            }

            RestrictionsCollection restrictions = new RestrictionsCollection(Data.RestrictionsList);
            RestrictionsResult<string> checkResult = restrictions.CheckOrGetNotCompletedDescriptions(RestrictionContext.Simple);
            // Succeeds with an empty description; otherwise the descriptions of the uncompleted
            // restrictions are joined with spaces.
            lockedDescription = checkResult ? string.Empty : string.Join(" ", checkResult.NotCompletedData.ToArray());
            return checkResult;
        }

        public ResourcesCollection GetEnablePrice()
        {
            return ResourcesCollection.CreateFromData(_grade.EnablePrice);
        }

        private bool HasGrade(int grade)
        {
            return GetGrade(grade) != null;
        }

        /// <summary>
        /// Linear scan that returns the first entry with a matching grade, or null when there is
        /// none.
        /// </summary>
        private DefenceSubtype.Types.DefenceSubtypeGrade GetGrade(int grade)
        {
            foreach (DefenceSubtype.Types.DefenceSubtypeGrade g in Data.GradesList)
            {
                if (g.Grade == grade)
                {
                    return g;
                }
            }
            return null;
        }
    }
}
