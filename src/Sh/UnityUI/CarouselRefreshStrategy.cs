/*
 * Names four carousel refresh strategies numbered 0 to 3, so ScrollToBegin is the default value.
 */
using JetBrains.Annotations;

namespace Sh.UnityUI
{
	public enum CarouselRefreshStrategy
	{
		ScrollToBegin,
		ScrollToEnd,
		RememberRectIndex,
		RememberDataIndex
	}
}
