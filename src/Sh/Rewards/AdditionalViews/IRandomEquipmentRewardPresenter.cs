/*
 * Presenter for random equipment rewards that fills both the reward view and its separate
 * description view.
 */
namespace Sh.Rewards.AdditionalViews
{
    public interface IRandomEquipmentRewardPresenter : IAdditionalRewardPresenter<IRandomEquipmentRewardView>
    {
        void PrepareDescriptionView(IRandomEquipmentRewardDescriptionView view);
    }
}
