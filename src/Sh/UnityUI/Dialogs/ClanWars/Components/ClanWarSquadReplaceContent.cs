/*
 * Drives the replace-mode controls for a squad carousel slot from an info object. The up and down
 * arrows move the slot index through ChangeSlotIndex, while ok and cancel call the matching info
 * callbacks. Any missing callback makes its button do nothing, and every handler reads the info
 * that Init stored.
 */
namespace Sh.UnityUI.Dialogs.ClanWars.Components
{
    using Sh.UnityUI.Dialogs.ClanWars.Squads;
    using UnityEngine;

    public class ClanWarSquadReplaceContent : MonoBehaviour
    {
        [SerializeField]
        private RectTransform _topBack;
        [SerializeField]
        private RectTransform _bottomBack;
        private IClanWarSquadCarouselItemInfo _info;

        public void Init(IClanWarSquadCarouselItemInfo info)
        {
            this._info = info;
            // Arrows are shown only where a neighbouring slot exists; with MaxSlotsCount 5, slot 0
            // shows only the bottom one and slot 4 only the top one.
            this._topBack.gameObject.SetActive(this._info.SlotIndex > 0);
            this._bottomBack.gameObject.SetActive(this._info.SlotIndex < (this._info.MaxSlotsCount - 1));
        }

        public void OnBottomBackClicked()
        {
            // Bounds are checked again so a click never asks for an index past MaxSlotsCount - 1.
            if ((this._info.SlotIndex < (this._info.MaxSlotsCount - 1)) && (this._info.ChangeSlotIndex != null))
            {
                this._info.ChangeSlotIndex(this._info.SlotIndex + 1);
            }
        }

        public void OnCancelClicked()
        {
            if (this._info.CancelReplace != null)
            {
                this._info.CancelReplace();
            }
        }

        public void OnOkClicked()
        {
            if (this._info.OkReplace != null)
            {
                this._info.OkReplace(this._info.SlotIndex);
            }
        }

        public void OnTopBackClicked()
        {
            if ((this._info.SlotIndex > 0) && (this._info.ChangeSlotIndex != null))
            {
                this._info.ChangeSlotIndex(this._info.SlotIndex - 1);
            }
        }
    }
}
