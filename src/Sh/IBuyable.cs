/*
 * Purchasable item that gives its real purchase, completes it, and asks the server for its state
 * through a callback.
 */
using System;
using Sh.ServerInteraction;

namespace Sh
{
    public interface IBuyable
    {
        RealPurchase GetRealPurchase();

        void CompletePurchase();

        void RequestServerState(Action<BaseResponse> onResult);
    }
}
