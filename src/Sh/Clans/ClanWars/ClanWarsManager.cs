/*
 * Holds the player clan's war participation state and turns player actions into join and cancel
 * requests. Start and cancel run their checks, set a pending flag, raise the command event and
 * send the command; the response handler clears the flag and shows a message for the result. Short
 * war state comes in through SetShortState, which refreshes ShortInfo, marks the cached map's
 * point squads dirty when the info changed and raises the state event. Refresh requests go through
 * the auto updater: unforced on every time step and forced on clan events. Dispose must be called
 * to drop the time-step subscription made in the constructor.
 */
using Sh.ServerInteraction.Commands;
using Sh.ServerInteraction;
using Sh.UnityUI.GuiSystem;
using Sh.UnityUI.Dialogs.ClanWars;
using System.Linq;
using Sh.Clans.ClanWars.MapInfo;
using Sh.Utils.Log;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.Clans.ClanWars
{
    /// <summary>
    /// Handles the player clan's war participation: who has the rights, whether there are enough
    /// members, join/cancel requests and short state refresh.
    /// </summary>
    public class ClanWarsManager : IClanWarsManager
    {
        private readonly ClanManager _clanManager;
        /// <summary>
        /// Built with this manager and reads ShortInfo through it, so it decides when the short
        /// state is requested again.
        /// </summary>
        private readonly ClanWarsManagerAutoUpdater _autoUpdater;
        
        /// <summary>
        /// True from sending a join or cancel command until ProcessJoinOrCancelClanWar or
        /// PlayerLeavesClan clears it; while set, Start and Cancel only show a wait message.
        /// </summary>
        private bool _commandToServerSent;
        private readonly ShortClanWarInfo _shortInfo;

        public ClanWarsManager(ClanManager clanManager)
        {
            _autoUpdater = new ClanWarsManagerAutoUpdater(this);
            _clanManager = clanManager;
            Events = new ClanWarsEvents();
            _shortInfo = new ShortClanWarInfo();
            // Subscribes to time steps for automatic refresh; Dispose must unsubscribe, or the
            // manager stays referenced.
            Main.Instance.TimeUpdater.TimeStepPerformed += RequestOutdatedInformation;
        }

        public ClanWarsEvents Events
        {
            get;
            private set;
        }

        public ShortClanWarInfo ShortInfo
        {
            get { return _shortInfo; }
        }

        /// <summary>
        /// Text explaining why the war cannot start. It assumes at least one reason applies,
        /// otherwise it logs and returns an empty string.
        /// </summary>
        public string CantStartReasonLocalizedText
        {
            get
            {
                // The member shortfall is reported before missing rights, so a leader of a small
                // clan sees the member text.
                if (!SuitableMembersCountEnough())
                {
                    var timeToWait = ClanMemberWaitingTime;
                    if (timeToWait > 0)
                    {
                        return Localization.Get("LID.ClanWar.NotEnoughOldMembersTitle")
                            + " "
                            + DateUtils.FormatSeconds(timeToWait, 2);
                    }
                    else
                    {
                        // Shows how many members are missing in total, e.g. 10 required with 7
                        // members gives 3.
                        return Localization.Get("LID.ClanWar.NotEnoughOldMembers", DataHelper.ClanWars.RequiredClanMembersCount - GetMembersCount());
                    }
                }
                if (!PlayerHasRightsToChangeClanWar())
                {
                    return Localization.Get("LID.ClanWar.AskLeadStartWar");
                }
                Logger.Error("invalid Clan War state! Can't start but all reason not applied!");
                return string.Empty;
            }
        }

        public void Dispose()
        {
            Main.Instance.TimeUpdater.TimeStepPerformed -= RequestOutdatedInformation;
        }

        public bool PlayerHasRightsToChangeClanWar()
        {
            // The role is read only after the membership check passes, because of short-circuit
            // evaluation.
            if (_clanManager.IsPlayerInClan() && _clanManager.GetPlayerRole().CanStartAndCancelClanWar)
            {
                return true;
            }
            return false;
        }

        public bool PlayerHasRightsToEditMap()
        {
            if (_clanManager.IsPlayerInClan() && _clanManager.GetPlayerRole().CanEditClanWarMap)
            {
                return true;
            }
            return false;
        }

        public bool ClanWarCanBeStarted()
        {
            // All three conditions must hold; ClanMemberWaitingTime returns 0 whenever the member
            // count is already enough.
            return ShortInfo.ClanWarCanBeStarted()
                && SuitableMembersCountEnough()
                && ClanMemberWaitingTime <= 0;
        }

        private bool SuitableMembersCountEnough()
        {
            if (!_clanManager.IsPlayerInClan())
            {
                return false;
            }
            var playerClan = _clanManager.GetPlayerClan();
            // A member counts only if they joined at least MinMembershipTime before the current
            // war's FinishTime.
            var count = playerClan.Members.Count(member => member.JoinTime <= ShortInfo.FinishTime - DataHelper.ClanWars.MinMembershipTime);
            // Example: 10 required and 12 members, of whom only 9 joined by the cutoff, gives
            // false.
            return count >= DataHelper.ClanWars.RequiredClanMembersCount;
        }

        private int GetMembersCount()
        {
            if (!_clanManager.IsPlayerInClan())
            {
                return 0;
            }
            var playerClan = _clanManager.GetPlayerClan();
            // Counts every member regardless of join time, unlike SuitableMembersCountEnough.
            return playerClan.Members.Count();
        }

        /// <summary>
        /// Seconds until enough members pass the membership age. It is 0 when not in a clan, when
        /// the war cannot start, when the count is already enough, or when there are too few
        /// members in total.
        /// </summary>
        public int ClanMemberWaitingTime
        {
            get
            {
                if (!_clanManager.IsPlayerInClan())
                {
                    return 0;
                }
                if (!ShortInfo.ClanWarCanBeStarted())
                {
                    return 0;
                }
                if (SuitableMembersCountEnough())
                {
                    return 0;
                }

                var clan = _clanManager.GetPlayerClan();
                if (clan.Members.Count() < DataHelper.ClanWars.RequiredClanMembersCount)
                {
                    return 0;
                }

                // Sorted by join time so the check goes through the earliest members first.
                var sortedMembers = clan.Members.OrderBy(m => m.JoinTime).ToList();
                // Members who joined after this moment do not yet count toward the required
                // number.
                var periodStart = ShortInfo.FinishTime - DataHelper.ClanWars.MinMembershipTime;
                var maxJoinTime = 0;
                var validMemberCount = 0;
                foreach (var member in sortedMembers)
                {
                    // Stops once RequiredClanMembersCount members have been checked.
                    if (validMemberCount >= DataHelper.ClanWars.RequiredClanMembersCount)
                    {
                        break;
                    }
                    if (member.JoinTime > periodStart)
                    {
                        // Members are in ascending join order, so this ends as the latest join
                        // time after the cutoff among the first RequiredClanMembersCount members;
                        // earlier members leave it unchanged.
                        maxJoinTime = member.JoinTime;
                    }
                    ++validMemberCount;
                }
                // Example: the latest counted member joined at 1000 with MinMembershipTime 600 at
                // server time 1400, so 200 seconds remain.
                return maxJoinTime + DataHelper.ClanWars.MinMembershipTime - GameTime.ServerTime;
            }
        }

        public bool IsJoinOrCancelRequestSent()
        {
            return _commandToServerSent;
        }

        public bool IsClanWarsEnabledOnServer()
        {
            return ShortInfo.IsClanWarsEnabledOnServer();
        }
        
        public bool ClanWarCanBeManaged()
        {
            return ShortInfo.ClanWarCanBeManaged();
        }
        
        private bool IsClanWarMatching()
        {
            return ShortInfo.IsClanWarMatching();
        }

        public void StartClanWar()
        {
            // Guard order: rights first, then total member count, then war state, then the pending
            // flag.
            if (!_clanManager.IsPlayerInClan() || !_clanManager.GetPlayerRole().CanStartAndCancelClanWar)
            {
                Logger.ErrorFormat("ClanWarsManager.StartClanWar wrong player state: {0}, {1}",
                    !_clanManager.IsPlayerInClan(), !_clanManager.GetPlayerRole().CanStartAndCancelClanWar);
                return;
            }
            // Uses the total MembersCount, not membership age, and shows the same text as a
            // WRONG_CLAN response.
            if (_clanManager.GetPlayerClan().MembersCount < DataHelper.ClanWars.RequiredClanMembersCount)
            {
                ShowFlyingText("LID.ClanWars.Warning.WrongClan");
                return;
            }
            // Joining is refused while the war is matching; CancelClanWar accepts only that state.
            if (IsClanWarMatching() || !IsClanWarsEnabledOnServer())
            {
                Logger.ErrorFormat("ClanWarsManager.StartClanWar wrong state: {0}, {1}",
                    IsClanWarMatching(), !IsClanWarsEnabledOnServer());
                return;
            }
            if (IsJoinOrCancelRequestSent())
            {
                ShowFlyingText("LID.ClanWars.Warning.Wait");
                return;
            }
            // The flag is set before sending so repeated clicks show a wait message until
            // ProcessJoinOrCancelClanWar clears it.
            _commandToServerSent = true;
            // Raised before the send, so subscribers can show the pending state until the response
            // arrives.
            Events.CallCommandToServerSentChanged();
            // The response goes to ProcessJoinOrCancelClanWar, which clears the flag.
            ClanWarsCommands.SendJoinClanWars(ProcessJoinOrCancelClanWar);
        }

        public void CancelClanWar()
        {
            if (!_clanManager.IsPlayerInClan() || !_clanManager.GetPlayerRole().CanStartAndCancelClanWar)
            {
                Logger.ErrorFormat("ClanWarsManager.CancelClanWar wrong player state: {0}, {1}",
                    !_clanManager.IsPlayerInClan(), !_clanManager.GetPlayerRole().CanStartAndCancelClanWar);
                return;
            }
            // Unlike StartClanWar, cancelling does not check whether clan wars are enabled on the
            // server.
            if (!IsClanWarMatching())
            {
                Logger.ErrorFormat("ClanWarsManager.CancelClanWar wrong state: {0}", IsClanWarMatching());
                return;
            }
            if (_commandToServerSent)
            {
                ShowFlyingText("LID.ClanWars.Warning.Wait");
                return;
            }

            _commandToServerSent = true;
            Events.CallCommandToServerSentChanged();
            ClanWarsCommands.SendCancelClanWars(ProcessJoinOrCancelClanWar);
        }

        public void TryOpenMainUi(bool highlightChestButton)
        {
            if (!_clanManager.IsPlayerInClan())
            {
                ShowFlyingText("LID.ClanWars.MainScreen.NotInClan");
                return;
            }
            if (!IsClanWarsEnabledOnServer())
            {
                ShowFlyingText("LID.ClanWars.Warning.ClanWarsDisabled");
                return;
            }
            // The dialog gets this manager in Init, so it reads state and starts actions through
            // it.
            var dialog = Main.Instance.GuiManager.ShowDialog<ClanWarDialog>();
            dialog.Init(this, highlightChestButton);
        }

        /// <summary>
        /// Clears the pending flag for every result, including failures, before showing the result
        /// message.
        /// </summary>
        private void ProcessJoinOrCancelClanWar(ShortClanWarStateResponse response)
        {
            _commandToServerSent = false;
            Events.CallCommandToServerSentChanged();

            // SUCCESS shows no message; a result not listed is only logged as a warning.
            switch (response.Result)
            {
                case ClanWarsOperationResult.SUCCESS:
                    break;
                case ClanWarsOperationResult.NO_CLAN:
                    ShowFlyingText("LID.ClanWars.Warning.NoClan");
                    break;
                case ClanWarsOperationResult.HAS_CLAN_WARS_REQUEST:
                    ShowFlyingText("LID.ClanWars.Warning.AlreadyHasRequest");
                    break;
                case ClanWarsOperationResult.NO_CLAN_WARS_REQUEST:
                    ShowFlyingText("LID.ClanWars.Warning.NoRequest");
                    break;
                case ClanWarsOperationResult.WRONG_CLAN:
                    ShowFlyingText("LID.ClanWars.Warning.WrongClan");
                    break;
                case ClanWarsOperationResult.CLAN_WARS_DISABLED:
                    ShowFlyingText("LID.ClanWars.Warning.ClanWarsDisabled");
                    break;
                case ClanWarsOperationResult.NOT_ENOUGH_RIGHTS:
                    ShowFlyingText("LID.ClanWars.Warning.NotEnoughRights");
                    break;
                default:
                    Logger.WarningFormat("ClanWarsManager.OnJoinOrCancelResponse"
                        + " unexpected response: {0}", response.Result);
                    break;
            }
        }

        /// <summary>
        /// Resets pending and short state, raises both events, and disposes the session's cached
        /// war maps.
        /// </summary>
        public void PlayerLeavesClan()
        {
            // The flag and the short info are reset before both events fire, so handlers see the
            // cleared state.
            _commandToServerSent = false;
            ShortInfo.Reset();
            Events.CallCommandToServerSentChanged();
            Events.CallStateChanged();
            // Drops every cached war map of the session, not only the current war's map.
            Main.Instance.Session.ClanWarMaps.Dispose();
        }

        private static void ShowFlyingText(string lid)
        {
            Main.Instance.GuiManager.ShowMessage(Localization.Get(lid));
        }

        private void RequestOutdatedInformation()
        {
            // Unforced: the updater sends only once the finish time has passed or its step
            // countdown runs out during an active war.
            _autoUpdater.AutoUpdate(false);
        }

        public void ProcessShortState(ShortClanWarStateResponse response)
        {
            SetShortState(response.State);
        }

        /// <summary>
        /// A null state resets the info. Point squads are marked dirty only when the short info
        /// changes (state, finish time, squad flag or war id) and the war's map is already cached.
        /// </summary>
        public void SetShortState(ShortClanWarState shortState)
        {
            if (shortState == null)
            {
                Logger.Warning("ClanWarsManager.SetShortState null");
                // Returns without raising ShortClanWarStateChanged, although the info was reset.
                ShortInfo.Reset();
                return;
            }

            bool shortInfoChanged;
            ShortInfo.Refresh(shortState, out shortInfoChanged);
            if (shortInfoChanged)
            {
                var clanWarMaps = Main.Instance.Session.ClanWarMaps;
                // Contains is checked first so that GetOrCreate does not build a map that was
                // never cached just to mark it dirty.
                if (clanWarMaps.Contains(ShortInfo.ClanWarId))
                {
                    var map = clanWarMaps.GetOrCreate(ShortInfo.ClanWarId);
                    map.MarkPointSquadsDirty();
                }
                // Raised whenever the info changed, whether or not a map was cached.
                Events.CallStateChanged();
            }
        }

        public void ClanEventAboutStateWasReceived()
        {
            // Forced: a request goes out at once, or right after the reply to the one already in
            // flight.
            _autoUpdater.AutoUpdate(true);
        }
    }
}
