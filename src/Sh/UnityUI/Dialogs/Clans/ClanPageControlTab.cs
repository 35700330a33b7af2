/*
 * Page tab that, on top of the base activation, switches the label between the active and inactive
 * colors and enables the outline only while active.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Clans
{
	public class ClanPageControlTab : PageControlTab
	{
		[SerializeField] private Color _activeTextColor;
		[SerializeField] private Color _nonActiveTextColor;
		[SerializeField] private Outline _outline;
		
		public override void Activate()
		{
			// The base call runs first, so the color and outline set after it override anything it
			// sets.
			base.Activate();
			text.color = _activeTextColor;
			_outline.enabled = true;
		}

		public override void Deactivate()
		{
			base.Deactivate();
			text.color = _nonActiveTextColor;
			_outline.enabled = false;
		}
	}
}
