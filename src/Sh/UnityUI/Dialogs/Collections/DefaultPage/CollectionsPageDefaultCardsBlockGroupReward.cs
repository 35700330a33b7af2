/*
 * Fills one reward slot inside a card group block. It builds a convex-backed reward slot from a
 * builder, tints the glow images, and switches between received and not-received decorations. Init
 * can be called again, because it clears the slot parent first and so leaves only one slot.
 */
using Sh.UnityUI.Dialogs.Components;
using Sh.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Collections.DefaultPage
{
    public class CollectionsPageDefaultCardsBlockGroupReward : MonoBehaviour
    {
        [SerializeField] private RectTransform _rewardSlotParent;
        [SerializeField] private GameObject[] _rewardReceivedGameObjects;
        [SerializeField] private GameObject[] _rewardIsNotReceivedGameObjects;
        [SerializeField] private Image[] _glowImagesToRecolor;

        
        public void Init(IRewardSlotBuilder rewardSlotBuilder, bool isRewardReceived, Color glowColor)
        {
            UIUtils.DestroyChildren(_rewardSlotParent);

            for (int i = 0; i < _glowImagesToRecolor.Length; i++)
            {
                _glowImagesToRecolor[i].color = glowColor;
            }

            var rewardSlot = RewardSlotGenerator.CreateSlot(rewardSlotBuilder,
                SlotVisualOptions.Default
                    .SetBackResource(SlotBackResource.Convex)
            );
            rewardSlot.transform.SetParent(_rewardSlotParent, false);
            if (isRewardReceived)
            {
                // A received reward is dimmed to half alpha through a CanvasGroup, which is added
                // when the slot has none.
                CanvasGroup group = rewardSlot.GetComponent<CanvasGroup>() ?? rewardSlot.gameObject.AddComponent<CanvasGroup>();
                group.alpha = 0.5f;
            }

            // The two object arrays are toggled in opposite directions, so the received set and
            // the not-received set are never active together.
            for (int i = 0; i < _rewardReceivedGameObjects.Length; i++)
            {
                _rewardReceivedGameObjects[i].SetActive(isRewardReceived);
            }

            for (int i = 0; i < _rewardIsNotReceivedGameObjects.Length; i++)
            {
                _rewardIsNotReceivedGameObjects[i].SetActive(!isRewardReceived);
            }
        }
    }
}
