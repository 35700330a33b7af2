using Sh.Restrictions;
using Sh.Restrictions.Context;
using Sh.Rewards;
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

            Assert.False(restrictions.Check(RestrictionContext.CreateForOverridenRoomGrade(2)));
            Assert.True(restrictions.Check(RestrictionContext.CreateForOverridenRoomGrade(3)));
            Assert.True(restrictions.Check(RestrictionContext.CreateForOverridenRoomGrade(5)));
        }

        [Fact]
        public void NegateTurnsARestrictionAroundAndOnlyUnmetOnesAreReported()
        {
            var never = new Restriction(Restriction.Types.Type.ALWAYS_FALSE, null, null);
            var notNever = new Restriction(Restriction.Types.Type.ALWAYS_FALSE, true, null);

            var result = new RestrictionsCollection(new[] { notNever, never }).CheckOrGetNotCompleted(RestrictionContext.Simple);

            Assert.False(result);
            Assert.Single(result.NotCompletedData);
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
            Assert.Equal(7, gold.range.From);
            Assert.Equal(13, gold.range.To);
        }
    }
}
