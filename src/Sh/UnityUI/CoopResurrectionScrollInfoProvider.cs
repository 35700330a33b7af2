/*
 * Passes all of its settings, including the optional defaults, unchanged to
 * ResourceRewardInfoProvider and adds no behaviour of its own.
 */
using Sh.Settings;
using Sh.UnityUI.Dialogs.Components;

namespace Sh.UnityUI
{
	public class CoopResurrectionScrollInfoProvider : ResourceRewardInfoProvider
	{
		public CoopResurrectionScrollInfoProvider(ResourceType resourceType, int count, bool showValueCount = true, float scale = 1f, SlotBackResource slotBackResource = SlotBackResource.Convex)
			: base(resourceType, count, showValueCount, scale, slotBackResource)
		{
		}
	}
}
