/*
 * Holds the level number of a profile's best portal and builds its PortalLevel lazily on first
 * read, caching it. A level of zero or below means there is no best level.
 */
using Sh.Portal;

namespace Sh.UnityUI
{
	public class ProfilePortalsData : IProfilePortalsData
	{
		private readonly int _level;
		private PortalLevel _cache;

		public ProfilePortalsData(int level)
		{
			_level = level;
		}

		public PortalLevel BestLevel
		{
			get { return _cache ?? (_cache = PortalLevel.CreateForProfile(_level)); }
		}
		public bool HasBestLevel
		{
			get { return _level > 0; }
		}
	}
}
