using Sh.UnityUI.Dialogs.Chests;
using UnityEngine;

namespace Sh.UnityUI.Dialogs.ClanWars.ClanRewards
{
    /// <summary>
    /// A rewards carousel cell that also holds the chest-opening animation of its reward; the
    /// carousel lends it the pooled slots and animations.
    /// </summary>
    public class ClanRewardDialogCarouselItemHolder : ClanRewardDialogCarouselItem
    {
        [SerializeField]
        private RectTransform _openChestSlotParent;

        public IOpenChestSlotsCache OpenChestSlotsCache { get; set; }

        public ClanOpenChestRewardSlotBehaviour OpenChestRewardSlot { get; private set; }

        public override void Init(ClanRewardDialogCarouselItemInfo data)
        {
            base.Init(data);
            if (OpenChestSlotsCache == null)
            {
                return;
            }
            Transform parent = _openChestSlotParent != null ? _openChestSlotParent : transform;
            OpenChestRewardSlot = OpenChestSlotsCache.RestoreOpenChestSlot(GetRewardSlotBuilder(data), parent);
            // An animation not yet reached stays hidden until the chain gets to it.
            OpenChestRewardSlot.OpenChestRewardSlot.gameObject.SetActive(data.AnimationStarted);
        }

        public override void Clear()
        {
            if (OpenChestSlotsCache != null && OpenChestRewardSlot != null)
            {
                OpenChestSlotsCache.StoreOpenChestSlot(OpenChestRewardSlot);
            }
            OpenChestRewardSlot = null;
            base.Clear();
        }
    }
}
