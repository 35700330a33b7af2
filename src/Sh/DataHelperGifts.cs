/*
 * Reads friends-gift settings from one lazily read message. Per-throne-level queries scan
 * GiftsList for the first entry with a matching ThroneLevel, and the gift limits are returned
 * directly from the message.
 */
using Sh.Settings;

namespace Sh
{
  public class DataHelperGifts : IDataHelperElement
  {
    public DataHelperGifts()
    {
      _data = MessagesReaderFactory.CreateForMessage<FriendsGiftsSettings>(FriendsGiftsSettings.DefaultInstance, 338u);
    }
    
    public void SetDataReader(LazyCodedInputStreamReader reader)
    {
      _data.SetDataReader(reader);
    }
    
    public void Clear()
    {
      _data.Clear();
    }

    public Resources GetGiftForThroneRoom(int throneRoomLevel)
    {
      foreach (FriendsGiftsByLevel gift in _data.GetMessage().GiftsList)
      {
        if (gift.ThroneLevel == throneRoomLevel)
        {
          return gift.Resources;
        }
      }

      // When no entry matches the throne level, null is returned without logging.
      return null;
    }

    public int GetTakeGiftsLimit()
    {
      return _data.GetMessage().TakeGiftsLimit;
    }

    public int GetDefaultSentGiftsLimit()
    {
      return _data.GetMessage().SentGiftsLimit;
    }

    public int GetSentGiftsLimitForReward()
    {
      return _data.GetMessage().SentGiftsLimitForReward;
    }

    public int GetRewardChestId(int throneRoomLevel)
    {
      foreach (var giftSetting in _data.GetMessage().GiftsList)
      {
        if (giftSetting.ThroneLevel == throneRoomLevel)
        {
          return giftSetting.SentRewardChest;
        }
      }

      Utils.Log.Logger.Error("GetRewardChestId: can't find chest for throne level " + throneRoomLevel);
      // When no entry matches the throne level, 0 is returned after logging an error.
      return 0;
    }
    
    readonly IMessageWrapper<FriendsGiftsSettings> _data;
  }
}
