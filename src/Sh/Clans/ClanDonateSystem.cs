/*
 * Tracks the player's side of clan resource donations: a cooldown on asking the clan for
 * resources, and a count of pieces given away within a repeating server-time interval.
 * RequestDonate and TryDonate check locally, lock the clan manager and send a command. The
 * matching response callback unlocks the manager and either records the new request cooldown or
 * shows an error. InitDonationInfo seeds the cooldown, count and reset time from server data, and
 * Update and TryDonate then move the reset time forward so the count returns to zero once server
 * time passes it.
 */
using System;
using System.Linq;
using Sh.ServerInteraction;
using Sh.ServerInteraction.Commands;
using Sh.Settings;
using Sh.UnityUI.GuiSystem;
using Sh.Utils;
using Sh.Utils.Log;
using UnityEngine;

namespace Sh.Clans
{
	public class ClanDonateSystem : IClanDonateSystem
	{
		private readonly ClanManager _clanManager;
		/// <summary>
		/// Server time at which a new donation request may be sent; it comes from server info or
		/// from the send time plus the room-grade cooldown.
		/// </summary>
		private int _requestCooldownFinishTime;

		/// <summary>
		/// Pieces donated in the current interval, compared with the per-day maximum in CanDonate
		/// and incremented locally whenever a donation is sent.
		/// </summary>
		private int _donatedTodayPieces;
		/// <summary>
		/// Server time at which the daily count resets; moved forward by one interval each time it
		/// is reached.
		/// </summary>
		private int _donatedPiecesResetTime;

		/// <summary>
		/// Clamped to at least one second so the division in InitDonationInfo never divides by zero
		/// and each reset moves the time forward.
		/// </summary>
		private static int ResetDonationInterval => Mathf.Max(1, DataHelper.Clans.ResetDonationPeriodSeconds);

		public ClanDonateSystem(ClanManager clanManager)
		{
			_clanManager = clanManager;
		}

		public bool RequestIsOnCooldown()
		{
			return GetRequestLeftCooldownTime() > 0;
		}

		public int GetRequestLeftCooldownTime()
		{
			// Outside a clan this logs and reports no cooldown, so RequestIsOnCooldown returns
			// false.
			if (!_clanManager.IsPlayerInClan())
			{
				Logger.Error("ClanDonateSystem.GetLeftCooldownTime no clan");
				return 0;
			}

			// Negative once the finish time has passed, which RequestIsOnCooldown treats the same
			// as zero.
			return _requestCooldownFinishTime - GameTime.ServerTime;
		}

		public void RequestDonate(ResourceType resourceType)
		{
			if (!_clanManager.Checks.CanRequestDonate())
			{
				return;
			}

			// Stays locked until OnRequestDonateResponse unlocks it, and CanDonate refuses while
			// locked.
			_clanManager.Lock();

			// Captured at send time so the cooldown is measured from when the request was made,
			// not from when the reply arrived.
			var currentTime = GameTime.ServerTime;

			ClanCommands.SendRequestDonate(resourceType, result => OnRequestDonateResponse(result, currentTime));
		}

		private void OnRequestDonateResponse(ClanOperationResult result, int operationTime)
		{
			_clanManager.Unlock();

			switch (result.Result)
			{
				case ClanOperationResult.Types.Type.SUCCESS:
				{
					// For example, a request sent at 1000 with a 3600-second cooldown gives a
					// finish time of 4600.
					_requestCooldownFinishTime = operationTime + GetCurrentDonateRequestCooldown();
					break;
				}
				case ClanOperationResult.Types.Type.PLAYER_HAS_NOT_CLAN:
				{
					_clanManager.ShowErrorLid("LID.Clans.Error.YouAreNotInClan");
					break;
				}
				case ClanOperationResult.Types.Type.CLAN_NOT_FOUND:
				{
					_clanManager.ShowErrorLid("LID.Clans.Error.ClanNotFound");
					break;
				}
				case ClanOperationResult.Types.Type.DONATE_NOT_AVAILABLE:
				{
					_clanManager.ShowErrorLid("LID.Clans.Error.DonateRequestNotAvailable");
					break;
				}
				case ClanOperationResult.Types.Type.DONATE_YOU_HAS_ACTIVE_BID:
				{
					_clanManager.ShowErrorLid("LID.Clan.RequestResources.OnCooldown");
					break;
				}
				default:
				{
					// Results not listed above show a generic error window with no text.
					_clanManager.ShowErrorWindow(null, null);
					break;
				}
			}
		}

		public CanDonateResult CanDonate(ClanEventRequestDonate clanEvent)
		{
			// The order of checks decides which warning is shown when several apply: self, daily
			// limit, per-request limit, full request, lock, then resources.
			if (clanEvent.Initiator.GameId == Game.Id)
			{
				return CanDonateResult.CannotDonateSelf;
			}

			if (_donatedTodayPieces >= DataHelper.Clans.MaxDonatePiecesCountPerDay)
			{
				return CanDonateResult.CannotDonateByPerDayCount;
			}

			// Sums only this player's pieces already given to this request; donations of 1 and 2
			// from this player and 3 from another give 3.
			int myPieces = clanEvent.GetData().ReceivedDonationsList.Sum(donation => donation.DonatedPlayer == Game.Id ? donation.DonatedPieces : 0);

			if (myPieces >= DataHelper.Clans.MaxDonatePiecesCountPerBid)
			{
				return CanDonateResult.CannotDonateByPerBidCount;
			}

			// Zero or fewer remaining pieces means the request is already filled.
			if (clanEvent.GetData().LeastDonationPieces <= 0)
			{
				return CanDonateResult.CannotDonateRequestIsFull;
			}

			if (_clanManager.IsLocked())
			{
				return CanDonateResult.CannotDonateLocked;
			}

			// Resource type and piece size come from the same settings lookup that TryDonate uses,
			// so the affordability check matches the amount deducted and sent.
			var settings = DataHelper.Clans.GetDonationSettings(clanEvent.GetData().RequestedResource, clanEvent.GetData().DonationGrade);

			if (!_clanManager.GetPlayerResources().HasEnoughResource(settings.ResourceType, settings.DonatePieceSize))
			{
				return CanDonateResult.CannotDonateNotEnoughResources;
			}

			return CanDonateResult.Success;
		}

		public void TryDonate(ClanEventRequestDonate clanEvent)
		{
			var result = CanDonate(clanEvent);

			switch (result)
			{
				case CanDonateResult.CannotDonateByPerBidCount:
				{
					Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Clans.Warning.CannotDonateByBidCount"));
					break;
				}
				case CanDonateResult.CannotDonateByPerDayCount:
				{
					Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Clans.Warning.CannotDonateByCooldown"));
					break;
				}
				case CanDonateResult.CannotDonateRequestIsFull:
				{
					Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Clans.Warning.CannotDonateRequestIsFull"));
					break;
				}
				case CanDonateResult.CannotDonateLocked:
				{
					Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Clans.Warning.Wait"));
					break;
				}
				case CanDonateResult.CannotDonateSelf:
				{
					Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Clans.Warning.CannotDonateSelf"));
					break;
				}
				case CanDonateResult.CannotDonateNotEnoughResources:
				{
					Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Clans.Warning.CannotDonateNotEnoughResources"));
					break;
				}
				case CanDonateResult.Success:
				{
					var settings = DataHelper.Clans.GetDonationSettings(clanEvent.GetData().RequestedResource, clanEvent.GetData().DonationGrade);

					_clanManager.Lock();
					// The reset check runs before the increment so a donation made after the
					// interval ends counts toward the new interval.
					CheckForResetDonatesPerDay();
					_donatedTodayPieces++;
					// Resources are deducted locally before the server answers.
					_clanManager.GetPlayerResources().DeltaResources(settings.ResourceType, -settings.DonatePieceSize);
					// OnDonateResponse releases the lock taken above.
					ClanCommands.SendDonate(clanEvent.Initiator.GameId, clanEvent.GetData().RequestedResource, settings.DonatePieceSize, OnDonateResponse);

					break;
				}
				default:
				{
					Logger.Error("ClanDonateSystem.TryDonate unknown reason " + result);
					break;
				}
			}
		}

		public int GetDonatedTodayPieces()
		{
			return _donatedTodayPieces;
		}

		public int GetDonatedPiecesResetTime()
		{
			return _donatedPiecesResetTime;
		}

		private void OnDonateResponse(ClanOperationResult result)
		{
			// Unlocks on every result, so the lock from TryDonate is released whether or not the
			// donation succeeded.
			_clanManager.Unlock();

			switch (result.Result)
			{
				// Nothing more to do here, because TryDonate has already updated the count and
				// resources.
				case ClanOperationResult.Types.Type.SUCCESS:
				{
					break;
				}
				case ClanOperationResult.Types.Type.PLAYER_HAS_NOT_CLAN:
				{
					_clanManager.ShowErrorWindow(Localization.Get("LID.Clans.Error.YouAreNotInClan"), null);
					break;
				}
				case ClanOperationResult.Types.Type.CLAN_NOT_FOUND:
				{
					_clanManager.ShowErrorWindow(Localization.Get("LID.Clans.Error.ClanNotFound"), null);
					break;
				}
				case ClanOperationResult.Types.Type.DONATE_NOT_AVAILABLE:
				{
					_clanManager.ShowErrorWindow(Localization.Get("LID.Clans.Error.DonateNotAvailable"), null);
					break;
				}
				case ClanOperationResult.Types.Type.DONATE_YOU_HAS_ACTIVE_BID:
				{
					_clanManager.ShowErrorWindow(Localization.Get("LID.Clan.RequestResources.OnCooldown"), null);
					break;
				}
				case ClanOperationResult.Types.Type.COULD_NOT_FIND_PLAYER:
				{
					_clanManager.ShowErrorWindow(Localization.Get("LID.Clans.Error.NoSuchPlayer"), null);
					break;
				}
				case ClanOperationResult.Types.Type.DONATE_COUNT_PER_DAY_EXCEEDED:
				{
					_clanManager.ShowErrorWindow(Localization.Get("LID.Clans.Warning.CannotDonateByCooldown"), null);
					break;
				}
				case ClanOperationResult.Types.Type.DONATE_NOT_ENOUGH_RESOURCES:
				{
					_clanManager.ShowErrorWindow(Localization.Get("LID.Clans.Warning.CannotDonateNotEnoughResources"), null);
					break;
				}
				case ClanOperationResult.Types.Type.DONATE_BID_NOT_FOUND:
				{
					_clanManager.ShowErrorWindow(Localization.Get("LID.Clans.Error.DonateNotFound"), null);
					break;
				}
				case ClanOperationResult.Types.Type.DONATE_BID_INVALID:
				{
					_clanManager.ShowErrorWindow(Localization.Get("LID.Clans.Error.DonateNotAvailable"), null);
					break;
				}
				case ClanOperationResult.Types.Type.DONATE_MAX_PIECES_FOR_BID_EXCEEDED:
				{
					_clanManager.ShowErrorWindow(Localization.Get("LID.Clans.Warning.CannotDonateByBidCount"), null);
					break;
				}
				default:
				{
					_clanManager.ShowErrorWindow(null, null);
					break;
				}
			}
		}

		private int GetCurrentDonateRequestCooldown()
		{
			var grade = _clanManager.GetClanRoomGrade();

			// Without a room, meaning a grade below one, the cooldown falls back to a full day.
			if (grade < 1)
			{
				Logger.Error("GetCurrentDonateRequestCooldown no room");
				return TimeConsts.SecondsInADay;
			}

			return DataHelper.Clans.GetDonateRequestCooldown(grade);
		}

		public void InitDonationInfo(ClanDonationInfo info)
		{
			_requestCooldownFinishTime = info.DonateBidFinishTime;
			_donatedTodayPieces = info.DonatedPieces;
			_donatedPiecesResetTime = info.DonateIntervalFinishTime;

			// A zero reset time from the server is treated as unset, and the end of the current
			// interval is computed instead. For example, an interval of 86400 at server time
			// 100000 gives interval 1, start 86400 and reset time 172800.
			if (_donatedPiecesResetTime == 0)
			{
				int currentTimestamp = GameTime.ServerTime;

				int currenInterval = currentTimestamp / ResetDonationInterval;
				int currentIntervalStartDate = currenInterval * ResetDonationInterval;
				_donatedPiecesResetTime = currentIntervalStartDate + ResetDonationInterval;
			}
		}

		public void Update()
		{
			CheckForResetDonatesPerDay();
		}

		private void CheckForResetDonatesPerDay()
		{
			if (GameTime.ServerTime >= _donatedPiecesResetTime)
			{
				// Moves forward by a single interval per call, so if several intervals have
				// passed, successive Update calls catch up one interval at a time, each zeroing
				// the count.
				_donatedPiecesResetTime += ResetDonationInterval;
				_donatedTodayPieces = 0;
			}
		}
	}
}
