/*
 * Scene component that clones its serialized random-equipment view prefab and has the given
 * presenter fill the copy before returning it.
 */
using UnityEngine;

namespace Sh.Rewards.AdditionalViews
{
    public class AdditionalRewardViewFactory : MonoBehaviour, IAdditionalRewardViewFactory
    {
        [SerializeField]
        private RandomEquipmentRewardView _randomEquipmentView;

        public IRandomEquipmentRewardView CreateRandomRewardView(IRandomEquipmentRewardPresenter presenter)
        {
            RandomEquipmentRewardView view =
                Object.Instantiate(_randomEquipmentView);
            presenter.PrepareView(view);

            return view;
        }
    }
}
