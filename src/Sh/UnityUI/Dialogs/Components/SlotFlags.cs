/*
 * Combinable bit flags for slot behaviour; DEFAULT is its own bit (8), not zero.
 */
using System;

namespace Sh.UnityUI.Dialogs.Components
{
	[Flags]
	public enum SlotFlags
	{
		ALLOW_DISENCHANT = 1 << 0,
		SHOW_EQUIPMENT_VIEW_DECORATOR = 1 << 1,
		WITH_EMBOSS = 1 << 2,
		DEFAULT = 1 << 3,
		NOT_OVERRIDE_BACK = 1 << 4,
		DO_NOT_PROCESS_CLICKS = 1 << 5,
	}
}
