/*
 * Holds the client's short view of the clan war state and works out from it when the clan war chat
 * closes. Refresh copies the server state, reports whether any field changed, then recomputes the
 * chat die time, which is saved per account in shared data so it survives restarts. Reset zeroes
 * the saved die time and refreshes with an empty state. The delay and availability checks compare
 * the die time with server time.
 */
using System;
using Sh.ServerInteraction;

namespace Sh.Clans.ClanWars
{
	public class ShortClanWarInfo
	{
		private const string ClanWarChatDieTimeKey = "clanwar_chat_die_time";
		
		private Sh.ServerInteraction.ShortClanWarState.Types.ActiveClanWarState _state = Sh.ServerInteraction.ShortClanWarState.Types.ActiveClanWarState.DISABLED;
		private int _finishTime = int.MaxValue;
		private int _clanWarChatDieTime;

		public int FinishTime { get { return _finishTime; } }
		
		public bool SquadOnTheMap { get; private set; }

		public long ClanWarId { get; private set; }

		public void Refresh(Sh.ServerInteraction.ShortClanWarState state, out bool changed)
		{
			// Each comparison uses the old value before it is overwritten, so changed is true if
			// any of the four fields differed.
			changed = false;
			changed = changed || !_state.Equals(state.State);
			_state = state.State;
			changed = changed || !_finishTime.Equals(state.StateFinishTime);
			_finishTime = state.StateFinishTime;
			changed = changed || !SquadOnTheMap.Equals(state.SquadOnTheMap);
			SquadOnTheMap = state.SquadOnTheMap;
			changed = changed || !ClanWarId.Equals(state.ClanWarId);
			ClanWarId = state.ClanWarId;

			// The return value is dropped; the call only updates the cached and saved die time.
			GetClanWarChatDieTime();
		}

		public void Reset()
		{
			_clanWarChatDieTime = 0;
			SharedData.AccountDependent.SaveInt(ClanWarChatDieTimeKey, _clanWarChatDieTime);
			bool stateChanged;
			// Clan wars stay disabled if they were disabled; any other state falls back to NO.
			var resetState = _state != Sh.ServerInteraction.ShortClanWarState.Types.ActiveClanWarState.DISABLED ? Sh.ServerInteraction.ShortClanWarState.Types.ActiveClanWarState.NO : _state;
			Refresh(new ShortClanWarState(
				resetState, 0, 0, false), out stateChanged);
		}

		public bool ClanWarCanBeManaged()
		{
			return _state == Sh.ServerInteraction.ShortClanWarState.Types.ActiveClanWarState.MANAGEMENT;
		}

		public bool IsClanWarMatching()
		{
			return _state == Sh.ServerInteraction.ShortClanWarState.Types.ActiveClanWarState.MATCHING;
		}

		public bool IsClanWarsEnabledOnServer()
		{
			return _state != Sh.ServerInteraction.ShortClanWarState.Types.ActiveClanWarState.DISABLED;
		}

		public bool ClanWarCanBeStarted()
		{
			return _state == Sh.ServerInteraction.ShortClanWarState.Types.ActiveClanWarState.NO;
		}

		public bool IsFighting()
		{
			return _state == Sh.ServerInteraction.ShortClanWarState.Types.ActiveClanWarState.FIGHTING;
		}

		public bool IsClanWarActive()
		{
			return _state == Sh.ServerInteraction.ShortClanWarState.Types.ActiveClanWarState.MANAGEMENT ||
			       _state == Sh.ServerInteraction.ShortClanWarState.Types.ActiveClanWarState.FIGHTING;
		}

		internal void PlaceUnits()
		{
			SquadOnTheMap = true;
		}
		
		private int GetClanWarChatDieTime()
		{
			// Recompute when nothing is cached, when the cached time no longer lies past the
			// finish time, or whenever the state is NO; otherwise the cached value is returned.
			if (_clanWarChatDieTime == 0 || _clanWarChatDieTime <= FinishTime || _state == Sh.ServerInteraction.ShortClanWarState.Types.ActiveClanWarState.NO)
			{
				if (_state == Sh.ServerInteraction.ShortClanWarState.Types.ActiveClanWarState.MANAGEMENT)
				{
					// During management the chat lasts through all battles plus the extra time:
					// finish 1000, battles 500 and extra 300 give 1800.
					_clanWarChatDieTime = FinishTime + DataHelper.ClanWars.ClanWarAllBattlesDuration + DataHelper.ClanWars.ClanWarChatAdditionalTimeSec;
				}
				else if (_state == Sh.ServerInteraction.ShortClanWarState.Types.ActiveClanWarState.FIGHTING)
				{
					_clanWarChatDieTime = FinishTime + DataHelper.ClanWars.ClanWarChatAdditionalTimeSec;
				}
				else if (_state == Sh.ServerInteraction.ShortClanWarState.Types.ActiveClanWarState.NO && _clanWarChatDieTime > GameTime.ServerTime + DataHelper.ClanWars.ClanWarChatAdditionalTimeSec)
				{
					// In NO the window only shrinks: a die time more than the extra seconds ahead
					// is cut to now plus extra and saved at once.
					_clanWarChatDieTime = GameTime.ServerTime + DataHelper.ClanWars.ClanWarChatAdditionalTimeSec;
					SharedData.AccountDependent.SaveInt(ClanWarChatDieTimeKey, _clanWarChatDieTime);
				}

				if (_clanWarChatDieTime != 0)
				{
					if (_state != Sh.ServerInteraction.ShortClanWarState.Types.ActiveClanWarState.NO)
					{
						SharedData.AccountDependent.SaveInt(ClanWarChatDieTimeKey, _clanWarChatDieTime);
					}
				}
				else
				{
					// If nothing was computed, the value saved earlier for this account is used,
					// which is 0 after Reset.
					_clanWarChatDieTime =  SharedData.AccountDependent.LoadInt(ClanWarChatDieTimeKey, 0);
				}

				return _clanWarChatDieTime;
			}

			return _clanWarChatDieTime;
		}

		public int GetChatDieDelay()
		{
			int chatDieTime = GetClanWarChatDieTime();
			// Never negative: a die time of 1300 at server time 1400 gives 0.
			int chatDieDelay = Math.Max(chatDieTime - GameTime.ServerTime, 0);
			return chatDieDelay;
		}

		public bool IsChatAvailable()
		{
			int chatDieDelay = GetChatDieDelay();
			return _state != Sh.ServerInteraction.ShortClanWarState.Types.ActiveClanWarState.DISABLED &&
			       chatDieDelay > 0;
		}
	}
}
