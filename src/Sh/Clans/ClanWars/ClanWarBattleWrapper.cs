using Sh.ServerInteraction;

namespace Sh.Clans.ClanWars
{
	/// <summary>
	/// A clan war battle on a point: the two clans, the winner once it is decided, and its replay.
	/// </summary>
	public class ClanWarBattleWrapper
	{
		private readonly ClanWarBattleInfo _info;

		public ClanWarBattleWrapper(ClanWarBattleInfo info)
		{
			_info = info;
		}

		public int Participant1 { get { return _info.Participant1; } }
		public int Participant2 { get { return _info.Participant2; } }
		public int StartTime { get { return _info.StartTime; } }
		public bool HasWinner { get { return _info.HasWinnerId; } }
		public int WinnerId { get { return _info.WinnerId; } }
		public long ReplayId { get { return _info.ReplayId; } }
		public bool ReplaySupported { get { return !_info.HasReplayUnsupported || !_info.ReplayUnsupported; } }
	}
}
