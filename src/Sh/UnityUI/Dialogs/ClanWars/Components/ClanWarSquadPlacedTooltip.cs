/*
 * Tooltip for a placed squad whose remove button runs the callback given to Init, if any, and does
 * nothing more.
 */
namespace Sh.UnityUI.Dialogs.ClanWars.Components
{
    using Sh.UnityUI.GuiSystem;
    using System;

    public class ClanWarSquadPlacedTooltip : BaseTooltip
    {
        private Action _removeAction;

        public void Init(Action removeAction)
        {
            this._removeAction = removeAction;
        }

        public void OnRemoveButtonClicked()
        {
            if (this._removeAction != null)
            {
                this._removeAction();
            }
        }
    }
}
