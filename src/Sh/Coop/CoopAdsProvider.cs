/*
 * Reports whether a coop video can be watched, using one deadline fixed at construction. With even
 * odds it is server time plus 0 to 299; otherwise it stays 0, so watching is allowed at once.
 */
using Sh.Utils;
using UnityEngine;

namespace Sh.Coop
{
	public class CoopAdsProvider : ICoopAdsProvider
	{
		private readonly int _timeToRenewWatching;

		public CoopAdsProvider()
		{
			if (Random.Range(0, 2) > 0)
			{
				_timeToRenewWatching = GameTime.ServerTime + Random.Range(0, 300);
			}
		}

		#region ICoopAdsProvider implementation

		public bool CanWatchVideo
		{
			get { return (TimeToWatchLeft <= 0 && !CanGetResource); }
		}

		public bool CanGetResource
		{
			get
			{
				return false;
			}
		}

		public int TimeToWatchLeft
		{
			get { return _timeToRenewWatching - GameTime.ServerTime; }
		}

		#endregion
	}
}
