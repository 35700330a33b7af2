/*
 * A stack of one spell, giving its id and count.
 */
namespace Sh.Rooms.SpellFactory
{
    public interface ISpellStack
    {
        int SpellId { get; }
        int Count { get; }
        
    }
}
