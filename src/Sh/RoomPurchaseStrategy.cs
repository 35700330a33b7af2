/*
 * Room purchases do not run the IPurchaseAction, which is unused. The good builds its own
 * build-room checker case, and ComplexChecker runs it with the good's TryPurchase as callback. On
 * success the location switches to MainStatePurchaseRoom for that good.
 */
using Sh.Checkers;

namespace Sh
{
    public class RoomPurchaseStrategy : IPurchaseStrategy
    {
        public static readonly RoomPurchaseStrategy Instance = new RoomPurchaseStrategy();

        private static bool CanPerformPurchase(RoomGoodEntity roomGood)
        {
            CheckerCase checkerCase = roomGood.CreateCheckerForBuildRoom();
            return ComplexChecker.CheckAndShowDialog(checkerCase, roomGood.TryPurchase);
        }

        public bool TryPerformPurchase(IShopGoodEntity shopGood, IPurchaseAction purchase)
        {
            // A direct cast rather than an as-test, so a good that is not a RoomGoodEntity throws
            // InvalidCastException here instead of being logged.
            var roomGood = (RoomGoodEntity)shopGood;
            var canPerformPurchase = CanPerformPurchase(roomGood);
            if (!canPerformPurchase)
            {
                return false;
            }

            // True means the location entered the room-purchase state, not that the room was
            // bought.
            Game.Instance.Location.SetState(new LocationState.MainStatePurchaseRoom(roomGood));
            return true;
        }
    }
}
