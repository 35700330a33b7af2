/*
 * Tooltip offering extract and replace actions for one squad slot. Init stores the slot index and
 * two callbacks; each button passes that index to its callback and then hides the tooltip.
 */
namespace Sh.UnityUI.Dialogs.ClanWars.Components
{
    using Sh.UnityUI.GuiSystem;
    using System;

    public class ClanWarSquadEditTooltip : BaseTooltip
    {
        private int _slotIndex;
        private Action<int> _onExtractAction;
        private Action<int> _onReplaceAction;

        public void Init(int slotIndex, Action<int> onExtractAction, Action<int> onReplaceAction)
        {
            this._slotIndex = slotIndex;
            this._onExtractAction = onExtractAction;
            this._onReplaceAction = onReplaceAction;
        }

        /// <summary>
        /// Either callback may be null, in which case the tooltip still hides.
        /// </summary>
        public void OnExtractClicked()
        {
            if (this._onExtractAction != null)
            {
                this._onExtractAction(this._slotIndex);
            }
            base.Hide();
        }

        public void OnReplaceClicked()
        {
            if (this._onReplaceAction != null)
            {
                this._onReplaceAction(this._slotIndex);
            }
            base.Hide();
        }
    }
}
