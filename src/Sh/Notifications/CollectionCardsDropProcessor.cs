/*
 * Turns a collection-cards-drop notification into a NewCardsDrop event for the collections
 * manager, then applies the notification through the notifications manager. Each dropped card id
 * is looked up in collection data and paired with its count and a flag that is true when the
 * player does not yet hold it. Entries whose lookup returns no card are logged and discarded. The
 * resulting read-only list is bundled with the notification's source type and reason.
 */
#region using directives

using System.Linq;
using Sh.Collections;
using Sh.Collections.Data;
using Sh.ServerInteraction;
using CardDrop = Sh.ServerInteraction.CollectionCardsDropNotification.Types.CardDrop;

#endregion

namespace Sh.Notifications
{
  public class CollectionCardsDropProcessor : INotificationProcessor
  {
    private readonly NotificationsManager _notificationsManager;
    private readonly CollectionsManager _collectionsManager;
    
    #region Constructors

    public CollectionCardsDropProcessor(CollectionsManager collectionsManager, NotificationsManager notificationsNotificationsManager)
    {
      _collectionsManager = collectionsManager;
      _notificationsManager = notificationsNotificationsManager;
    }

    #endregion

    #region Public members

    public void Process(Notification notification)
    {
      var data = notification.GetExtension(CollectionCardsDropNotification.Ext);

      // The query is evaluated at ToList, before AddCardsFromNotification runs, so every isNew
      // flag reflects ownership before this drop. Two entries with the same unowned id would
      // therefore both be flagged new.
      var cards = data.CardsList
        .Select(CreateCardWithCount)
        .Where(FilterInvalidCards)
        .ToList()
        .AsReadOnly();

      var eventSetting = new NewCardsNotificationSettings(data.SourceType, data.ReasonLid);
      var eventData = new NewCardsDrop(cards, eventSetting);

      _collectionsManager.AddCardsFromNotification(eventData);

      // The notification is applied only after the cards have been handed to the collections
      // manager.
      _notificationsManager.Apply(notification.Id);
    }
    
    #endregion

    #region Internals

    private static bool FilterInvalidCards(CollectionCardWithCount cardWithCount)
    {
      if (cardWithCount.Card != null)
      {
        return true;
      }
      Utils.Log.Logger.Error($"CollectionCardsDropProcessor.AddCardsFromNotification no card in data");
      return false;
    }

    private CollectionCardWithCount CreateCardWithCount(CardDrop cardWithCount)
    {
      var card = DataHelper.Collections.GetCard(cardWithCount.CardId);
      var isNew = !_collectionsManager.HasCard(cardWithCount.CardId);
      return new CollectionCardWithCount(card, cardWithCount.Count, isNew);
    }

    public void Dispose()
    {
    }
    #endregion
  }
}
