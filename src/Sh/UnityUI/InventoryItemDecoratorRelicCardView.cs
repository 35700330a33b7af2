/*
 * Declares a relic card decorator that adds nothing to BaseInventoryItemDecorator beyond an empty
 * public constructor.
 */
using Sh.Settings;
using Sh.Storage;
using Sh.UI.Helpers;
using Sh.Units;
using UnityEngine;
using UnityEngine.UI;
using Color = UnityEngine.Color;

namespace Sh.UnityUI
{
	public class InventoryItemDecoratorRelicCardView : BaseInventoryItemDecorator
	{
		public InventoryItemDecoratorRelicCardView()
		{
		}
	}
}
