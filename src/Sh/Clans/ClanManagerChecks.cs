/*
 * Decides whether a clan action may proceed. Each method returns false at the first failed
 * condition and true only when every condition passes. All checks read live state from the
 * injected clan manager: membership, the lock flag, role permissions, the clan room and the
 * player's clan. A failure is reported in one of two ways, either a localized message shown to the
 * player through the GUI manager or a logged error or warning with nothing shown. Most methods
 * test the lock first through CheckAndReportLock, which already shows the wait message, so callers
 * need not show it again.
 */
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.Utils.Log;

namespace Sh.Clans
{
    public class ClanManagerChecks
    {
        private readonly IClanManager _clanManager;

        public ClanManagerChecks(IClanManager clanManager)
        {
            _clanManager = clanManager;
        }

        /// <summary>
        /// Returns the membership flag unchanged and logs an error when the player has no clan. It
        /// suits only callers for whom a missing clan is unexpected, because nothing is shown to
        /// the player.
        /// </summary>
        public bool AssertPlayerHasClan()
        {
            bool hasClan = _clanManager.IsPlayerInClan();
            if (!hasClan)
            {
                Logger.Error("ClanManagerChecks.AssertPlayerHasClan failed");
            }
            return hasClan;
        }

        /// <summary>
        /// The result is inverted relative to the Can methods: true means locked. In that case the
        /// wait message has already been shown, so callers just return false.
        /// </summary>
        private bool CheckAndReportLock()
        {
            bool locked = _clanManager.IsLocked();
            if (locked)
            {
                Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Clans.Warning.Wait"));
            }
            return locked;
        }

        /// <summary>
        /// The checks run in this order: lock (message shown), already in a clan (logged), no
        /// location (silent false), then no clan room (logged by HasClanRoom).
        /// </summary>
        public bool CanCreateClan()
        {
            if (CheckAndReportLock())
            {
                return false;
            }
            if (_clanManager.IsPlayerInClan())
            {
                Logger.Error("ClanManagerChecks.CanCreateClan already has clan");
                return false;
            }
            if (!Game.LocationExists())
            {
                return false;
            }
            if (!HasClanRoom())
            {
                return false;
            }
            return true;
        }

        public bool CanEditClan()
        {
            // The || short-circuits, so when the manager is locked AssertPlayerHasClan is never
            // called and no membership error is logged.
            if (CheckAndReportLock() || !AssertPlayerHasClan())
            {
                return false;
            }
            // A missing edit permission is logged and blocks the edit.
            if (!_clanManager.GetPlayerRole().CanEditSquad)
            {
                Logger.Error("ClanManagerChecks.CanEditClan failed");
                return false;
            }
            return true;
        }

        public bool CanLeaveClan()
        {
            // This short-circuits the same way: a locked manager shows the wait message and skips
            // the membership check and its log.
            return !CheckAndReportLock() && AssertPlayerHasClan();
        }

        public bool CanJoinClan(IClanData clanData, bool silentCheck)
        {
            // With silentCheck set, a no-op action replaces the GUI message, so the same check
            // order can test eligibility without any UI. For example, a full clan with silentCheck
            // true returns false and shows nothing. Otherwise each key is localized and shown.
            System.Action<string> showMessage = silentCheck ?
                new System.Action<string>((string value) => { }) :
                new System.Action<string>((string value) => { Main.Instance.GuiManager.ShowMessage(Localization.Get(value)); });
            // IsLocked and HasClanRoom are called directly instead of through the private helpers,
            // so silent mode also suppresses the wait message and no clan-room error is logged.
            if (_clanManager.IsLocked())
            {
                showMessage("LID.Clans.Warning.Wait");
                return false;
            }
            if (!_clanManager.HasClanRoom())
            {
                showMessage("LID.Clans.Warning.BuildClanRoomFirst");
                return false;
            }
            if (clanData.IsFull())
            {
                showMessage("LID.Clans.Join.ClanIsFull");
                return false;
            }
            if (_clanManager.IsPlayerInClan())
            {
                showMessage("LID.Clans.Join.AlreadyInAnotherClan");
                return false;
            }
            // A rating equal to the minimum passes. With a minimum of 1000, a rating of 1000 may
            // join and 999 is rejected.
            if (Main.Instance.Session.Owner.Rating < clanData.MinRatingToJoin)
            {
                showMessage("LID.Clans.Error.NotEnoughRatingToJoin");
                return false;
            }
            return true;
        }

        /// <summary>
        /// This has no lock check, so chat is allowed while the manager is locked.
        /// </summary>
        public bool CanSendChatMessage()
        {
            if (!_clanManager.IsPlayerInClan())
            {
                Logger.Error("ClanManagerChecks.CanSendChatMessage failed");
                return false;
            }
            return true;
        }

        public bool CanKickFromClan(int characterId)
        {
            if (CheckAndReportLock())
            {
                return false;
            }
            if (!_clanManager.IsPlayerInClan())
            {
                Logger.Warning("ClanManagerChecks.CanKickFromClan player is not in clan");
                return false;
            }
            // GetPlayerClan is reached only after membership has been confirmed above.
            IClanDataFull clan = _clanManager.GetPlayerClan();
            if (!clan.ContainsMember(characterId))
            {
                Logger.Error("ClanManagerChecks.CanKickFromClan player is not in clan");
                return false;
            }
            IClanMemberDataProvider characterIdMember = clan.GetMember(characterId);
            // Permission depends on the target: the caller's role decides, given the target
            // member's role, whether the kick is allowed.
            if (!_clanManager.GetPlayerRole().CanKickFromSquad(characterIdMember.Role))
            {
                Logger.Error("ClanManagerChecks.CanKickFromClan not enough permissions");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Only the caller's membership and the target's presence in the clan are tested. There is
        /// no lock or role-permission check here, and CanDemote matches this.
        /// </summary>
        public bool CanPromote(int targetId)
        {
            if (!_clanManager.IsPlayerInClan())
            {
                Logger.Error("ClanManagerChecks.Promote no clan");
                return false;
            }
            IClanDataFull clan = _clanManager.GetPlayerClan();
            if (!clan.ContainsMember(targetId))
            {
                Logger.Error("ClanManagerChecks.Promote no target");
                return false;
            }
            return true;
        }

        public bool CanDemote(int targetId)
        {
            if (!_clanManager.IsPlayerInClan())
            {
                Logger.Error("ClanManagerChecks.Demote no clan");
                return false;
            }
            IClanDataFull clan = _clanManager.GetPlayerClan();
            if (!clan.ContainsMember(targetId))
            {
                Logger.Error("ClanManagerChecks.Demote no target");
                return false;
            }
            return true;
        }

        /// <summary>
        /// This adds the lock check to the membership checks but tests no role permission for the
        /// change.
        /// </summary>
        public bool CanSetMemberRole(int memberId)
        {
            if (CheckAndReportLock())
            {
                return false;
            }
            if (!_clanManager.IsPlayerInClan())
            {
                Logger.Error("ClanManagerChecks.SetMemberRole player is not in clan");
                return false;
            }
            IClanDataFull clan = _clanManager.GetPlayerClan();
            if (!clan.ContainsMember(memberId))
            {
                Logger.Error("ClanManagerChecks.SetMemberRole member is not in clan");
                return false;
            }
            return true;
        }

        /// <summary>
        /// The shared checks run first. Only accepting adds the full-clan test, because it is the
        /// path that adds a member.
        /// </summary>
        public bool CanAcceptJoinRequest()
        {
            if (!CanAcceptOrRejectJoinRequests())
            {
                return false;
            }
            if (_clanManager.GetPlayerClan().IsFull())
            {
                Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Clans.Error.ClanIsFullOnJoin"));
                return false;
            }
            return true;
        }

        public bool CanRejectJoinRequest()
        {
            return CanAcceptOrRejectJoinRequests();
        }

        /// <summary>
        /// This requires three things in order: no lock, membership, and a role with the
        /// invite-and-accept permission. Role failures are only logged.
        /// </summary>
        private bool CanAcceptOrRejectJoinRequests()
        {
            if (CheckAndReportLock())
            {
                return false;
            }
            if (!_clanManager.IsPlayerInClan())
            {
                Logger.Error("ClanManagerChecks.CanAcceptOrRejectJoinRequests player is not in clan");
                return false;
            }
            if (!_clanManager.GetPlayerRole().CanInviteAndAcceptNewMembers)
            {
                Logger.Error("ClanManagerChecks.CanAcceptOrRejectJoinRequests wrong permissions");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Being in a clan already is shown to the player rather than logged, and a missing clan
        /// room is only logged.
        /// </summary>
        public bool CanAcceptInviteToClan()
        {
            if (CheckAndReportLock())
            {
                return false;
            }
            if (_clanManager.IsPlayerInClan())
            {
                Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Clans.Error.PlayerIsAlreadyInAnotherClan"));
                return false;
            }
            if (!HasClanRoom())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Logs and returns the flag without showing anything. CanJoinClan queries the manager
        /// directly so that it can show its own message instead.
        /// </summary>
        private bool HasClanRoom()
        {
            bool hasClanRoom = _clanManager.HasClanRoom();
            if (!hasClanRoom)
            {
                Logger.Error("ClanManagerChecks no clan room");
            }
            return hasClanRoom;
        }

        /// <summary>
        /// Membership and cooldown are tested before the lock. A locked manager with an active
        /// cooldown therefore shows the cooldown message, not the wait message.
        /// </summary>
        public bool CanRequestDonate()
        {
            if (!_clanManager.IsPlayerInClan())
            {
                Logger.Error("ClanDonateSystem.RequestDonate player is not in clan");
                Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Clans.Chat.NotInClanMessage"));
                return false;
            }
            if (_clanManager.GetDonateSystem().RequestIsOnCooldown())
            {
                Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Clan.RequestResources.OnCooldown"));
                return false;
            }
            if (CheckAndReportLock())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The lock is tested first, then membership (warning only), then the role's permission to
        /// set the message (error log).
        /// </summary>
        public bool CanSetClanMessageOfTheDay()
        {
            if (CheckAndReportLock())
            {
                return false;
            }
            if (!_clanManager.IsPlayerInClan())
            {
                Logger.Warning("ClanManagerChecks.CanSetClanMessageOfTheDay player is not in clan");
                return false;
            }
            if (!_clanManager.GetPlayerRole().CanSetMessageOfTheDay)
            {
                Logger.Error("ClanManagerChecks.CanSetClanMessageOfTheDay not enough permissions");
                return false;
            }
            return true;
        }
    }
}
