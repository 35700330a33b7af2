/*
 * Predicate deciding whether something applies to a server room entry.
 */
namespace Sh.Rooms
{
    public delegate bool CanBeAppliedToEntry(ServerInteraction.RoomEntry roomEntry);
}
