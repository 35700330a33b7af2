/*
 * Describes how a batch of new cards is presented. The drop source picks a slot animation key and
 * tells whether the cards came from the shop. An optional localization id supplies a reason text.
 * An UNSPECIFIED source is replaced by DROP_RULE, with a warning, when the struct is built.
 */
using System.Collections.Generic;
using System.Linq;
using Sh.Utils.Log;
using static Sh.ServerInteraction.CollectionCardsDropNotification.Types;

namespace Sh.Collections
{
  public struct NewCardsNotificationSettings
  {
    private static readonly Dictionary<DropSourceType, string> DropSourceTypeToSlotAnimation = new Dictionary<DropSourceType, string>
    {
      { DropSourceType.SHOP_PURCHASE, "crd_a1" },
      { DropSourceType.DROP_RULE, "crd_a2" }
    };

    private readonly DropSourceType _dropSourceType;
    private readonly string _reasonLid;

    public NewCardsNotificationSettings(DropSourceType dropSourceType, string reasonLid)
    {
      if(dropSourceType == DropSourceType.UNSPECIFIED)
      {
        dropSourceType = DropSourceType.DROP_RULE;
        Logger.Warning("UNSPECIFIED DropSourceType for Cards");
      }

      _dropSourceType = dropSourceType;
      _reasonLid = reasonLid;
    }

    public string GetSlotAnimation()
    {
      if(DropSourceTypeToSlotAnimation.TryGetValue(_dropSourceType, out var animation))
        return animation;

      Logger.Error("NewCardsNotificationSettings.GetSlotAnimation no settings for " + _dropSourceType);
      // A source missing from the map is logged and falls back to whichever entry the dictionary
      // enumerates first.
      return DropSourceTypeToSlotAnimation.First().Value;
    }

    public bool IsFromShop()
    {
      return _dropSourceType == DropSourceType.SHOP_PURCHASE;
    }

    public bool HasLocalizedReason()
    {
      return !string.IsNullOrEmpty(_reasonLid);
    }

    public string GetLocalizedReason()
    {
      // Returns an empty string rather than null when no reason id is set.
      return HasLocalizedReason() ? Localization.Get(_reasonLid) : string.Empty;
    }
  }
}
