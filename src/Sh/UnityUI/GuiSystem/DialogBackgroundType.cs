/*
 * Dialog background styles: transparent, default or dark.
 */
namespace Sh.UnityUI.GuiSystem
{
	public enum DialogBackgroundType
	{
		Transparent,
		Default,
		Dark,
	}
}
