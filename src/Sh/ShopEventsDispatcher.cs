/*
 * Declares the shop notification events. Code holding the base type can only subscribe, while code
 * holding the nested Mutable subclass can raise each event through a matching Call method. Because
 * Mutable is nested, it may invoke the base class's field-like events. Every Call method checks
 * for subscribers first, so raising an event that nobody listens to does nothing.
 */
using System;


namespace Sh
{
  public class ShopEventsDispatcher
  {
    /// <summary>
    /// Used for replace and rotate completion, with the outgoing good first and the incoming good
    /// second.
    /// </summary>
    public delegate void ReplaceGoodsDelegate(IShopGoodEntity from, IShopGoodEntity to);

    public event Action<IShopGoodEntity> OnCooldownChanged;
    public event Action<IShopGoodEntity> OnCooldownEnded;
    public event Action<IShopGoodEntity> OnLimitChanged;
    public event Action<IShopGoodEntity> OnReplaceBegin;
    public event ReplaceGoodsDelegate OnReplaceComplete;
    public event Action<IShopGoodEntity> OnRotateCooldown;
    public event ReplaceGoodsDelegate OnRotateComplete;
    public event Action OnShopStateChanged;

    /// <summary>
    /// Hand this subtype only to the code that raises events, and expose it elsewhere as
    /// ShopEventsDispatcher.
    /// </summary>
    public class Mutable : ShopEventsDispatcher
    {
      public void CallCooldownChanged(IShopGoodEntity shopGood)
      {
        if (OnCooldownChanged != null)
        {
          OnCooldownChanged(shopGood);
        }
      }

      public void CallCooldownEnded(IShopGoodEntity shopGood)
      {
        if (OnCooldownEnded != null)
        {
          OnCooldownEnded(shopGood);
        }
      }

      public void CallLimitChanged(IShopGoodEntity shopGood)
      {
        if (OnLimitChanged != null)
        {
          OnLimitChanged(shopGood);
        }
      }

      public void CallReplaceBegin(IShopGoodEntity shopGood)
      {
        if (OnReplaceBegin != null)
        {
          OnReplaceBegin(shopGood);
        }
      }

      public void CallReplaceComplete(IShopGoodEntity from, IShopGoodEntity to)
      {
        if (OnReplaceComplete != null)
        {
          OnReplaceComplete(from, to);
        }
      }

      public void CallRotateCooldown(IShopGoodEntity shopGood)
      {
        if (OnRotateCooldown != null)
        {
          OnRotateCooldown(shopGood);
        }
      }

      public void CallRotateComplete(IShopGoodEntity from, IShopGoodEntity to)
      {
        if (OnRotateComplete != null)
        {
          OnRotateComplete(from, to);
        }
      }

      public void CallStateChanged()
      {
        if (OnShopStateChanged != null)
        {
          OnShopStateChanged();
        }
      }
    }
  }
}
