/*
 * Builds reward slots under a container from a reward list, capped at maxCount, and hides itself
 * when there are none. Scale and claimed state apply only to the slots made by the last Init, so
 * they must be set again after each Init.
 */
using System.Collections.Generic;
using System.Linq;
using Sh.Settings;
using Sh.UI;
using Sh.UnityUI;
using UnityEngine;

namespace Scripts.UnityUI.Dialogs.AdminMessages
{
    /// <summary>
    /// A row of reward slots under a news item or a rating place; at most maxCount rewards are
    /// shown, and they show received once claimed.
    /// </summary>
    public class NewsItemRewards : MonoBehaviour
    {
        [SerializeField]
        private RectTransform _slotsContainer;

        private readonly List<BaseRewardSlot> _slots = new List<BaseRewardSlot>();

        private RectTransform Container
        {
            // With no container set, the component's own RectTransform holds the slots.
            get { return _slotsContainer != null ? _slotsContainer : (RectTransform)transform; }
        }

        public void Init(IList<Reward> rewards, int maxCount = int.MaxValue)
        {
            // Old slots are destroyed before new ones are made, so Init may be called again for
            // another list.
            UIUtils.DestroyChildren(Container);
            _slots.Clear();
            // Example: 5 rewards with maxCount 3 give slots for the first three only.
            _slots.AddRange(RewardSlotGenerator.CreateRewards(rewards.Take(maxCount).ToList(), false));
            foreach (var slot in _slots)
            {
                // Passing false keeps the slot's local position, rotation and scale instead of its
                // world ones.
                slot.transform.SetParent(Container, false);
            }
            gameObject.SetActive(_slots.Count > 0);
        }

        public void SetRewardsScale(float scale)
        {
            foreach (var slot in _slots)
            {
                slot.transform.localScale = Vector3.one * scale;
            }
        }

        public void SetRewardsClaimedState(bool claimed)
        {
            foreach (var slot in _slots)
            {
                slot.SetReceived(claimed);
            }
        }

        public int GetRewardsCount()
        {
            return _slots.Count;
        }
    }
}
