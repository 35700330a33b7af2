/*
 * Creates a random equipment reward view from its presenter.
 */
namespace Sh.Rewards.AdditionalViews
{
    public interface IAdditionalRewardViewFactory
    {
        IRandomEquipmentRewardView CreateRandomRewardView(IRandomEquipmentRewardPresenter presenter);
    }
}
