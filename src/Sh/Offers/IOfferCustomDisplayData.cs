/*
 * Supplies the prefab path for an offer with custom display.
 */
namespace Sh.Offers
{
    public interface IOfferCustomDisplayData
    {
        string GetPrefabPath();
    }
}
