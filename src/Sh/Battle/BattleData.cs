/*
 * Describes one battle run: the initial state, an optional precalculated result, a replay kind and
 * an offline flag. These are set only through the static factories. The controller checks
 * HasCalculatedBattleResult to choose playback or live calculation, and ShouldSendCommandsToServer
 * to decide on server sync.
 */
using BattleEmulation;
using JetBrains.Annotations;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.Utils.Log;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.Battle
{
	public sealed class BattleData
	{
		private enum ReplayType
		{
			NotReplay,
			SimpleReplay,
			ReplayAfterBattle,
		}

		/// <summary>
		/// False only for CreateWithInitialState without the offline variant; every other factory
		/// sets it true.
		/// </summary>
		private bool _forceOffline;
		private ReplayType _replayType;

		public BattleData()
		{
		}

		public BattleInitialState InitialState { get; private set; }

		public BattleResult BattleResult { get; private set; }

		public bool IsReplay
		{
			get { return _replayType != ReplayType.NotReplay; }
		}

		/// <summary>
		/// True for a precalculated non-replay battle and for an online initial-state battle. False
		/// for replays and offline battles.
		/// </summary>
		public bool ShouldSetAsLastBattleResult { get; private set; }

		public static BattleData CreateForPrecalculatedBattle(BattleResult battleResult)
		{
			Logger.Log("CreateBattleData.CreateWithResult");

			return new BattleData
			{
				BattleResult = battleResult,
				InitialState = battleResult.InitialState,
				_replayType = ReplayType.NotReplay,
				_forceOffline = true,
				ShouldSetAsLastBattleResult = true,
			};
		}

		public static BattleData CreateForReplay(BattleResult battleResult)
		{
			Logger.Log("CreateBattleData.CreateWithResult");

			return new BattleData
			{
				BattleResult = battleResult,
				InitialState = battleResult.InitialState,
				_replayType = ReplayType.SimpleReplay,
				_forceOffline = true,
				ShouldSetAsLastBattleResult = false,
			};
		}

		/// <summary>
		/// Like CreateForReplay, but marked so IsRewardedVideoAvailable no longer rejects it as a
		/// simple replay; IsReplay stays true.
		/// </summary>
		public static BattleData CreateForReplayAfterBattle(BattleResult battleResult)
		{
			BattleData battleData = CreateForReplay(battleResult);

			battleData._replayType = ReplayType.ReplayAfterBattle;

			return battleData;
		}

		public static BattleData CreateWithInitialState(BattleInitialState initialState)
		{
			return CreateWithInitialState(initialState, false);
		}

		public static BattleData CreateWithInitialStateOffline(BattleInitialState initialState)
		{
			return CreateWithInitialState(initialState, true);
		}

		private static BattleData CreateWithInitialState(BattleInitialState initialState, bool forceOffline)
		{
			Logger.Log("CreateBattleData.CreateWithInitialState");

			return new BattleData
			{
				BattleResult = null,
				InitialState = initialState,
				_replayType = ReplayType.NotReplay,
				_forceOffline = forceOffline,
				ShouldSetAsLastBattleResult = !forceOffline,
			};
		}

		/// <summary>
		/// For example, an online initial state with SyncRequired true returns true. Any replay or
		/// offline battle returns false.
		/// </summary>
		public bool ShouldSendCommandsToServer()
		{
			return !_forceOffline && !IsReplay && InitialState.SyncRequired;
		}

		public bool HasCalculatedBattleResult()
		{
			return !(BattleResult == null);
		}

		/// <summary>
		/// Requires all of the following: not a simple replay, the local player among the
		/// attackers, no win (a null result counts as no win), and one of the four battle types
		/// below.
		/// </summary>
		public bool IsRewardedVideoAvailable([CanBeNull] BattleResult result)
		{
			return _replayType != ReplayType.SimpleReplay
				&& InitialState.HasAttackerInfoForId(Game.Id)
				&& (result == null || result.Result != BattleResultType.WIN)
				&& IsRewardedVideoAvailableByBattleType();
		}

		private bool IsRewardedVideoAvailableByBattleType()
		{
			switch (InitialState.BattleType)
			{
				case BattleType.PVE_BATTLE_TYPE:
				case BattleType.PVP_BATTLE_TYPE:
				case BattleType.INVASION_BATTLE_TYPE:
				case BattleType.PORTAL_BATTLE_TYPE:
					return true;
				default:
					return false;
			}
		}
	}
}
