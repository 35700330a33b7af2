/*
 * Declares the ether modifier as an int quantity and an int percent modifier.
 */
namespace Sh.Coop
{
    public interface IEtherModifier
    {
        int Quantity { get; }

        int PercentModifier { get; }
    }
}
