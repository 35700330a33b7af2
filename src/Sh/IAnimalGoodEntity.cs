/*
 * Shop good for an animal that extends IMiscGoodEntity. It adds the animal itself, its real
 * purchase, Lid strings for the purchase header, description and button, and a restriction check
 * that returns a string-typed result.
 */
using Sh.Restrictions;
using Sh.Settings;
using Sh.UnityUI;

namespace Sh
{
    public interface IAnimalGoodEntity : IMiscGoodEntity
    {
        Animal GetAnimal();

        RealPurchase GetRealPurchase();

        string PurchaseHeaderLid();

        string PurchaseDescriptionLid();

        string PurchaseButtonLid();

        RestrictionsResult<string> CheckRestrictions();
    }
}
