/*
 * Gives a profile's trophy data: a presence flag, the trophies on the pedestal, all trophies in
 * chunks, and a click handler.
 */
using System.Collections.Generic;
using Sh.Trophy;
using Sh.UnityUI.Dialogs.Trophy;

namespace Sh.UnityUI
{
	public interface IProfileTrophiesData
	{
		bool HasTrophies { get; }

		List<PlayerTrophy> TrophiesOnPedestal { get; }

		List<ProfileTrophiesChunk> AllTrophiesChunks { get; }

		void HandleClick(TrophyData data);
	}
}
