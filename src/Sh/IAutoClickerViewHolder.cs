/*
 * Anything that can hand out auto-clicker view data through one getter.
 */
namespace Sh
{
    public interface IAutoClickerViewHolder
    {
        IAutoClickerGoodViewData GetAutoClickerViewData();
    }
}
