/*
 * Declares a tooltip with a resources section and a craft pieces section, each set as a title with
 * an icon plus a text description.
 */
using UnityEngine;

namespace Sh.UnityUI
{
	public interface ICraftRequiredResourcesTooltip
	{
		void SetResourcesTitle(string title, Sprite icon);
		void SetResourcesDescription(string text);
		void SetCraftPiecesTitle(string title, Sprite icon);
		void SetCraftPiecesDescription(string text);
	}
}
