/*
 * Shows one reward: a slot without a counter, an optional drop-chance label and a mark image whose
 * visibility comes from restriction checks.
 */
using Sh.Restrictions;
using Sh.Restrictions.Context;
using Sh.UnityUI.Dialogs.Components;
using Sh.UnityUI.Dialogs.Components.Rewards;
using Sh.UnityUI.Screens.BattleMap;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Screens.BattleMap
{
    public class VisualRewardView : MonoBehaviour
    {
        [SerializeField]
        private RectTransform _markImage;
        [SerializeField]
        private RectTransform _rewardContainer;
        [SerializeField]
        private Text _chancesText;

        public void Init(Settings.VisualReward reward)
        {
            var rewardOptions = SlotVisualOptions.Default;
            // Hides the slot's counter for this view.
            rewardOptions = rewardOptions.OverrideCounterType(SlotCounterType.None);

            var rewardSlot = RewardSlotGenerator.CreateReward(reward.Reward, rewardOptions);
            // Placed without world-position preservation so it takes the container's layout, then
            // scaled down to 0.8125.
            rewardSlot.CanBeShared = false;
            rewardSlot.transform.SetParent(_rewardContainer, false);
            rewardSlot.transform.localScale = new Vector3(0.8125f, 0.8125f);

            if (reward.HasChance)
            {
                // Formats with up to two decimals: 12.5 gives "12.5%", 33.333 gives "33.33%" and
                // 50 gives "50%". Without a chance, the text keeps its prefab value.
                _chancesText.text = string.Format("{0:0.##}%", reward.Chance);
            }

            // With no mark restrictions, the mark image keeps whatever state the prefab gave it.
            if (reward.MarkRestrictionNullOrEmpty)
            {
                return;
            }

            var restrictions = new RestrictionsCollection(reward.MarkRestrictionList);
            _markImage.gameObject.SetActive(restrictions.Check(RestrictionContext.Simple));
        }
    }
}
