using Sh.ServerInteraction;
using Sh.Settings;
using UnityEngine;

namespace Sh.Clans.ClanWars
{
    /// <summary>
    /// Declares clan war control: server and rights checks, starting and cancelling a war, applying
    /// short state responses, and access to war events, short info and the localized reason a war
    /// cannot start.
    /// </summary>
    public interface IClanWarsManager
    {
        bool IsClanWarsEnabledOnServer();
        bool ClanWarCanBeManaged();
        void StartClanWar();
        void CancelClanWar();
        void TryOpenMainUi(bool highlightChestButton);
        ClanWarsEvents Events { get; }
        bool IsJoinOrCancelRequestSent();
        void ProcessShortState(ShortClanWarStateResponse response);
        ShortClanWarInfo ShortInfo { get; }
        string CantStartReasonLocalizedText { get; }
        int ClanMemberWaitingTime { get; }
        bool ClanWarCanBeStarted();
        bool PlayerHasRightsToChangeClanWar();
        bool PlayerHasRightsToEditMap();
    }
}
