/*
 * Listener for breeding events in a living room: pair added or removed, kissing begun, pregnancy
 * begun.
 */
namespace Sh.Rooms
{
    public interface ILivingRoomStateHolderListener
    {
        void OnAddBreedersPair(BreedersPair breeders);
        void OnBeginKissing(BreedersPair breeders);
        void OnBeginPregnancy(Sh.Units.Unit female);
        void OnRemoveBreedersPair(BreedersPair breeders);
    }
}
