/*
 * Decides whether a defence type or subtype may be used in a room at a given grade. The result is
 * an availability flag plus a short and a long text explaining the lock. The id-based overloads
 * look the data up in DataHelper.DefenceData and return an unavailable result with empty texts
 * when the lookup gives null. The object-based overloads do the actual checks. The subtype check
 * can run the type check first, then evaluates the subtype's own restrictions against the given
 * room grade, and joins the texts from both checks into one result.
 */
using System.Collections.Generic;
using System.Linq;
using Sh.Restrictions;
using Sh.Restrictions.Context;
using Sh.Settings;
using Sh.Utils.Log;

namespace Sh.Defence
{
    public static class DefenceRestrictionsHelper
    {
        /// <summary>
        /// Immutable outcome of a check. An empty description means there is no text to show; a
        /// failed lookup gives false with both texts empty.
        /// </summary>
        public class CheckResult
        {
            public readonly bool Available;
            public readonly string ShortDescription;
            public readonly string LongDescription;

            public CheckResult(bool available, string shortDescription, string longDescription)
            {
                Available = available;
                ShortDescription = shortDescription;
                LongDescription = longDescription;
            }
        }

        /// <summary>
        /// check if defence can be applied in room by restrictions
        /// </summary>
        public static CheckResult CheckType(int typeId, int grade, int roomGrade)
        {
            DefenceType type = DataHelper.DefenceData.GetType(typeId);
            if (type == null)
            {
                Logger.Error(string.Format("no type with id {0}", typeId));
                return new CheckResult(false, string.Empty, string.Empty);
            }
            return CheckType(type, grade, roomGrade);
        }

        /// <summary>
        /// check if type can be applied in room by restrictions
        /// </summary>
        public static CheckResult CheckType(DefenceType type, int grade, int roomGrade)
        {
            // Unknown type/grade pairs are logged and reported as unavailable with no text, so the
            // lookup below is only reached for known pairs.
            if (!DataHelper.DefenceData.ContainsType(type.Id, grade))
            {
                Logger.Error(string.Format("DefenceRestrictionsHelper.CheckType room has no type {0}", type.Id));
                return new CheckResult(false, string.Empty, string.Empty);
            }
            // First throws when no grade entry matches, so this relies on the ContainsType check
            // above finding the same grade.
            DefenceType.Types.DefenceTypeGrade typeGrade = type.GradesList.First(candidate => candidate.Grade == grade);
            // A room unlocks the type once its grade reaches ArsenalRoomGrade; with
            // ArsenalRoomGrade 3, room grades 3 and above pass and 2 fails.
            if (roomGrade >= typeGrade.ArsenalRoomGrade)
            {
                return new CheckResult(true, string.Empty, string.Empty);
            }
            // Both locked texts are formatted with ArsenalRoomGrade - 1, so a required grade of 3
            // passes 2 into the localized strings.
            return new CheckResult(false,
                Localization.Get("LID.ArsenalDialog.LockedByArsenalLevelShort", (typeGrade.ArsenalRoomGrade - 1)),
                Localization.Get("LID.ArsenalDialog.LockedByArsenalLevelLong", (typeGrade.ArsenalRoomGrade - 1)));
        }

        /// <summary>
        /// check if subtype can be applied in room by restrictions
        /// </summary>
        /// <param name="checkType">should we check type for unlocking</param>
        public static CheckResult CheckDefenceSubtype(int subtypeId, int roomGrade, int typeGrade, bool checkType)
        {
            DefenceSubtype subtype = DataHelper.DefenceData.GetSubtype(subtypeId);
            if (subtype == null)
            {
                Logger.Error(string.Format("DefenceRestrictionsHelper.CheckDefenceSubtype npt subtype {0}", subtypeId));
                return new CheckResult(false, string.Empty, string.Empty);
            }
            return CheckDefenceSubtype(subtype, roomGrade, typeGrade, checkType);
        }

        /// <summary>
        /// check if subtype can be applied in room by restrictions
        /// </summary>
        /// <param name="checkType">should we check type for unlocking</param>
        public static CheckResult CheckDefenceSubtype(DefenceSubtype subtype, int roomGrade, int typeGrade,
            bool checkType)
        {
            // When checkType is false, typeResult stays null, which counts as available and adds
            // no text.
            CheckResult typeResult = checkType ? CheckType(DataHelper.DefenceData.GetTypeForSubtype(subtype.Id), typeGrade, roomGrade) : null;
            bool available = typeResult == null || typeResult.Available;
            string desc = string.Empty;
            RestrictionsCollection restrictions = new RestrictionsCollection(subtype.RestrictionsList);
            // The restrictions are judged in a context built from the passed roomGrade, so the
            // caller decides which room grade applies.
            RestrictionsResult<BaseRestriction> checkResult =
                restrictions.CheckOrGetNotCompleted(RestrictionContext.CreateForOverridenRoomGrade(roomGrade));
            // The result converts to bool and is false when any restriction is not completed; that
            // alone makes the subtype unavailable, even if the type check passed.
            if (!checkResult)
            {
                available = false;
                List<BaseRestriction> listOfNotCompleted = checkResult.NotCompletedData.ToList();
                // Descriptions of every uncompleted restriction are joined with single spaces.
                desc = string.Join(" ", listOfNotCompleted.Select(r => r.GetDescription()).ToArray());
            }
            string shortDesc = typeResult != null ? typeResult.ShortDescription : string.Empty;
            string longDesc = typeResult != null ? typeResult.LongDescription : string.Empty;

            // Restriction text is appended to both type texts. For example, type short text "A"
            // with restriction text "B C" gives "A B C"; with no type text it is just "B C".
            if (desc.Length > 0)
            {
                longDesc = longDesc.Length > 0 ? longDesc + " " + desc : desc;
                shortDesc = shortDesc.Length > 0 ? shortDesc + " " + desc : desc;
            }
            return new CheckResult(available, shortDesc, longDesc);
        }
    }
}
