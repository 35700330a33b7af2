/*
 * Tourney shop: goods come from the tourney data and state requests go through the tourney
 * commands. IsWaitForUpdate is set by a replaceable-goods refresh and cleared only when OnResponse
 * is called.
 */
using System;
using System.Collections.Generic;
using Sh.Data;


namespace Sh
{
  public class TourneyShop : BaseShop
  {
    public bool IsWaitForUpdate { get; private set; }

    public void OnResponse()
    {
      IsWaitForUpdate = false;
    }

    public override List<IShopGoodEntity> GetShopGoods()
    {
      return DataHelper.Tourney.GetShop().GetAllShopGoods();
    }

    /// <summary>
    /// Unlike the refresh request, this does not set IsWaitForUpdate.
    /// </summary>
    public override void RequestState(Action<ServerInteraction.BaseResponse> onResult = null)
    {
      ServerInteraction.Commands.TourneyCommands.RequestShop(onResult);
    }

    public void RequestRefreshReplaceableGood()
    {
      // Set before sending and left true until OnResponse is called.
      IsWaitForUpdate = true;
      ServerInteraction.Commands.TourneyCommands.RequestRefreshReplaceableGoodsInTourneyShop();
    }

    public override IPurchaseStrategy CreateSimpleStrategy()
    {
      return TourneyPurchaseStrategy.Instance;
    }
  }
}
