/*
 * Names three present tabs numbered 0 to 2, so Resources is the default value.
 */
using JetBrains.Annotations;

namespace Sh.UnityUI
{
	public enum PresentsTabType
	{
		Resources,
		RealPurchase,
		Temporary
	}
}
