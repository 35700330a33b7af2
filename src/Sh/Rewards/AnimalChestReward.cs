/*
 * Chest reward granting one animal, identified only by its animal id. Two instances merge when the
 * base rules allow it and the ids match, and CreateView initializes a ChestRewardAnimal on a clone
 * of the given prefab.
 */
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI;

namespace Sh.Rewards
{
    public class AnimalChestReward : BaseChestReward
    {
        private readonly int _animalId;

        public AnimalChestReward(Reward reward)
        {
            var animalReward = reward.GetExtension(AnimalReward.Ext);
            _animalId = animalReward.AnimalId;
        }

        /// <summary>
        /// Used by Clone, which carries over only the animal id.
        /// </summary>
        private AnimalChestReward(int animalId)
        {
            _animalId = animalId;
        }

        public override BaseChestReward Clone()
        {
            return new AnimalChestReward(_animalId);
        }

        public override int GetSortWeight()
        {
            // Fixed weight, also returned as the crusade sort weight.
            return 9900;
        }

        protected override IRewardSlotBuilder CreateRangedBuilder()
        {
            // No ranged builder exists for animals; callers receive null after a warning.
            Utils.Log.Logger.Warning("AnimalChestReward.CreateRangedBuilder not implemented");
            return null;
        }

        /// <summary>
        /// Always listed on its own line in chest contents.
        /// </summary>
        public override bool ShouldBeSingleLineInChest()
        {
            return true;
        }

        public override int GetCrusadeSortWeight()
        {
            return GetSortWeight();
        }

        public override bool CanMerge(BaseChestReward other)
        {
            if (!base.CanMerge(other))
            {
                return false;
            }

            var cast = other as AnimalChestReward;
            return cast != null && cast._animalId == _animalId;
        }

        public override Reward.Types.Type GetRewardType()
        {
            return Reward.Types.Type.ANIMAL_REWARD;
        }

        public override UnityEngine.GameObject CreateView(UnityEngine.GameObject prefab, bool optional)
        {
            var viewInstance = UnityEngine.Object.Instantiate(prefab);
            // The prefab must carry a ChestRewardAnimal; otherwise GetComponent returns null and
            // Init throws.
            var animalInfoView = viewInstance.GetComponent<ChestRewardAnimal>();
            animalInfoView.Init(_animalId);

            return viewInstance;
        }

        public override string ToString()
        {
            return base.ToString() + " animalId: " + _animalId;
        }
    }
}
