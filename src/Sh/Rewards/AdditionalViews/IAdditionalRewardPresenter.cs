/*
 * Prepares an extra reward view holding a RectTransform; contravariant in the view type.
 */
namespace Sh.Rewards.AdditionalViews
{
    public interface IAdditionalRewardPresenter<in TAdditionalView>
        where TAdditionalView: IRectTransformHolder
    {
        void PrepareView(TAdditionalView view);
    }
}
