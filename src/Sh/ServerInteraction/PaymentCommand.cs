using System.Collections.Generic;
using Sh.Settings;

namespace Sh.ServerInteraction
{
    /// <summary>
    /// A payment's rewards (diamonds of the shop's diamond good) fly to the player's resources on
    /// the main screen.
    /// </summary>
    public static class PaymentCommand
    {
        public static void PlayDiamondsAnimation(IShopGoodEntity shopGood, IList<Reward> rewards)
        {
            if (!Game.IsOurNormalLocation())
            {
                return;
            }
            Utils.Log.Logger.Log("PaymentCommand.PlayDiamondsAnimation for good " + shopGood.GetId().AsInt());
            RewardsManager.PlayEffects(Game.Instance.GetMainScreen().gameObject, rewards);
        }
    }
}
