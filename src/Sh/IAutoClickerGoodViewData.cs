/*
 * View data for an auto-clicker good: its icon and Lid strings, its working time in seconds, its
 * sale lock, and whether the view stays modal while a purchase runs.
 */
namespace Sh
{
    public interface IAutoClickerGoodViewData
    {
        bool IsViewMustBeModalWhilePurchaseInProgress();

        string GetPurchaseHeaderLid();

        string GetIcon();

        string GetNameLid();

        string GetPurchaseDescriptionLid();

        int GetWorkingSeconds();

        bool IsLockedForSale();
    }
}
