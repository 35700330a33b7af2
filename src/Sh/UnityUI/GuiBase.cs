/*
 * Base for GUI objects that show at most one tooltip at a time. Adding a tooltip hides and forgets
 * the previous one, then shows the new one at the given position.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace Sh.UnityUI
{
    public abstract class GuiBase : MonoBehaviour
    {
        private BaseTooltip _tooltip;

        protected void HideTooltip()
        {
            if (_tooltip != null)
            {
                _tooltip.Hide();
                _tooltip = null;
            }
        }

        public void AddTooltip(BaseTooltip tooltip, Vector3 position)
        {
            HideTooltip();
            tooltip.Show(this, position);
            _tooltip = tooltip;
        }
    }
}
