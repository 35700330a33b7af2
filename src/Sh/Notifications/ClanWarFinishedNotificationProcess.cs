/*
 * Wraps another notification processor for clan-war-finished notifications. Before passing the
 * notification on, it may request clan war changes from the server when the local map data for
 * that group has no score result. The wrapped processor receives the notification afterwards in
 * every case.
 */
#region using directives

using System;
using Sh.Clans.ClanWars.MapInfo;
using Sh.ServerInteraction;
using Sh.ServerInteraction.Commands;

#endregion

namespace Sh.Notifications
{
  public class ClanWarFinishedNotificationProcess : INotificationProcessor
  {
    #region Constructors

    public ClanWarFinishedNotificationProcess(INotificationProcessor targetProcessor)
    {
      _targetProcessor = targetProcessor;
    }

    #endregion

    #region Public members

    public void Process(Notification notification)
    {
      ClanWarResult notificationExt = notification.GetExtension(ClanWarResult.Ext);

      // Contains is checked first, so the GetOrCreate call below runs only for a group already
      // held in ClanWarMaps.
      if (Game.IsOurNormalLocation()
      && Main.Instance.Session.ClanWarMaps.Contains(notificationExt.ClanWarGroupId))
      {
        ClanWarMapInfo clanWarMapInfo = Main.Instance.Session.ClanWarMaps.GetOrCreate(notificationExt.ClanWarGroupId);
        // A change request is sent only while ScoresResult is still null, and it uses the map's
        // stored ClanWarId and Version.
        if (clanWarMapInfo.ScoresResult == null)
        {
          ClanWarsCommands.RequestClanWarChanges(clanWarMapInfo.ClanWarId, clanWarMapInfo.Version);
        }
      }

      // Delegation happens regardless of location or map state.
      _targetProcessor.Process(notification);
    }

    #endregion

    #region Internal members
    
    private readonly INotificationProcessor _targetProcessor;

    public void Dispose()
    {
    }
    #endregion
  }
}
