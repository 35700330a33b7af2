/*
 * Declares one method that loads state from a server unit entry.
 */
namespace Sh
{
    public interface IUnitStateHolder
    {
        void Load(ServerInteraction.UnitEntry entry);
    }
}
