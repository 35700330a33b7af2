/*
 * Gives the best portal level of a profile, with HasBestLevel saying whether there is one.
 */
using Sh.Portal;

namespace Sh.UnityUI
{
	public interface IProfilePortalsData
	{
		PortalLevel BestLevel { get; }

		bool HasBestLevel { get; }
	}
}
