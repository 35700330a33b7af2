/*
 * Unit checks on restriction rules and chest rewards, built directly without the booted game. Each
 * restriction test attaches a typed extension with SetExtension, wraps the restrictions in a
 * RestrictionsCollection and checks it against a context; one failing member fails the whole
 * collection. The chest test merges reward entries and reads the summed range.
 */
using System.Collections.Generic;
using Sh;
using Sh.Restrictions;
using Sh.Restrictions.Context;
using Sh.Rewards;
using Sh.ServerInteraction;
using Sh.Settings;
using Xunit;
using ResourceValue = Sh.Settings.Resources.Types.ResourceValue;

namespace Game.Tests
{
    /// <summary>
    /// Rules the base jobs rest on: restrictions that decide whether a room grade (or a defence
    /// subtype) is open, and the merging of chest entries into amount ranges.
    /// </summary>
    public class BaseTests
    {
        [Fact]
        public void RoomGradeRestrictionComparesTheAskedGradeWithTheRequiredOne()
        {
            // "Room 7 at grade 3 or more", asked the way DefenceRestrictionsHelper asks it: for a
            // grade the room may not have yet.
            var restriction = new Restriction(Restriction.Types.Type.ROOM_EXISTING_GRADE, null, "LID.Test");
            restriction.SetExtension(RoomExistingGradeRestriction.Ext, new RoomExistingGradeRestriction(7, 3, CompareType.MORE_OR_EQUAL));
            var restrictions = new RestrictionsCollection(new[] { restriction });

            // Grade 2 is below the required 3 and fails. Grade 3 meets it exactly under
            // MORE_OR_EQUAL, and grade 5 exceeds it.
            Assert.False(restrictions.Check(RestrictionContext.CreateForOverridenRoomGrade(2)));
            Assert.True(restrictions.Check(RestrictionContext.CreateForOverridenRoomGrade(3)));
            Assert.True(restrictions.Check(RestrictionContext.CreateForOverridenRoomGrade(5)));
        }

        [Fact]
        public void NegateTurnsARestrictionAroundAndOnlyUnmetOnesAreReported()
        {
            var never = new Restriction(Restriction.Types.Type.ALWAYS_FALSE, null, null);
            // The second argument is the negation flag. Null leaves ALWAYS_FALSE failing, and true
            // turns it into a pass.
            var notNever = new Restriction(Restriction.Types.Type.ALWAYS_FALSE, true, null);

            var result = new RestrictionsCollection(new[] { notNever, never }).CheckOrGetNotCompleted(RestrictionContext.Simple);

            // Only never is unmet, so the result converts to false and lists exactly one unmet
            // restriction.
            Assert.False(result);
            Assert.Single(result.NotCompletedData);
            // On its own, the negated restriction passes, which places the failure above on never.
            Assert.True(new RestrictionsCollection(new[] { notNever }).Check(RestrictionContext.Simple));
        }

        [Fact]
        public void ChestEntriesOfOneResourceMergeByAddingTheirRanges()
        {
            var gold = new ResourcesChestReward(new ResourceValue(ResourceType.GOLD, 5, null));
            var randomGold = new ResourcesChestReward(new ResourceValue(ResourceType.GOLD, 0, new IntRange(2, 8)));
            var diamonds = new ResourcesChestReward(new ResourceValue(ResourceType.DIAMOND, 1, null));

            Assert.True(gold.TryMerge(randomGold));
            Assert.False(gold.TryMerge(diamonds));
            // The fixed 5 plus the random 2 to 8 gives 5+2 = 7 up to 5+8 = 13. The refused diamond
            // merge leaves this range unchanged.
            Assert.Equal(7, gold.range.From);
            Assert.Equal(13, gold.range.To);
        }

        [Fact]
        public void ItemStatBoundsDecideWhichUnitEntryMayWearIt()
        {
            // "Fighter 10 or more, but below 15", checked against a unit known by its entry the way
            // UnitsPowerDataProvider filters the items that add power.
            var required = StatRestriction(10, null);
            var forbidden = StatRestriction(15, true);
            var restrictions = new RestrictionsCollection(new[] { forbidden, required });

            // Fighter 8 misses the required 10. Fighter 12 meets 10 and stays below 15. Fighter 15
            // meets 15, and the negation turns that into a failure.
            Assert.False(restrictions.Check(new UnitEntryRestrictionContext(EntryWithFighter(8))));
            Assert.True(restrictions.Check(new UnitEntryRestrictionContext(EntryWithFighter(12))));
            Assert.False(restrictions.Check(new UnitEntryRestrictionContext(EntryWithFighter(15))));

            // The restrictions are sorted by RequiredValue in ascending order, whatever their list
            // order or negation: forbidden came first but 15 ends last.
            var sorted = EquipmentRestrictionsHelper.GetSortedByValueRestrictions(new List<Restriction> { forbidden, required });
            Assert.Equal(new[] { 10, 15 }, sorted.ConvertAll(restriction => restriction.GetData().RequiredValue));
        }

        private static Restriction StatRestriction(int value, bool? negate)
        {
            // A null negation leaves the stat bound as a plain at-least check, as the 8 and 12
            // cases show.
            var restriction = new Restriction(Restriction.Types.Type.UNIT_STAT, negate, null);
            restriction.SetExtension(UnitStatRestriction.Ext, new UnitStatRestriction(UnitStat.FIGHTER, value, null, null));
            return restriction;
        }

        private static UnitEntry EntryWithFighter(int value)
        {
            // Only FIGHTER carries a value. The remaining arguments are the same for every entry
            // these tests build.
            return new UnitEntry(1, Sex.MALE, true, "Unit", 0, new[] { new UnitStatValue(UnitStat.FIGHTER, value) },
                null, null, null, null, null, null);
        }
    }
}
