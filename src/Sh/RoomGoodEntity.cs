/*
 * Represents a room sold in the shop. It reads the RoomGood extension of a ShopGood, then looks up
 * the Room it describes and caches it. It answers questions about that room's type, training stat
 * and stored resources. Buying needs the room-availability checker case to pass as well as the
 * base class check. No purchase action is created for this good.
 */
using System.Linq;
using Sh.Checkers;
using Sh.Settings;
using static Sh.Settings.Resources.Types;
using Sh.UnityUI;
using UnityEngine;

namespace Sh
{
    public class RoomGoodEntity: BaseShopGoodEntity<RoomGood, RoomGoodEntity>
    {
        private Room _room;

        public RoomGoodEntity()
        {
        }

        protected override IPurchaseAction CreatePurchaseAction()
        {
            return null;
        }

        protected override RoomGood GetExtension(ShopGood shopGood)
        {
            return shopGood.GetExtension(RoomGood.Ext);
        }

        public override int GetCount()
        {
            return 1;
        }

        public Room GetRoom()
        {
            // The lookup result is cached in _room. A null result is not cached, so each later
            // call asks DataHelper again.
            return _room ?? (_room = DataHelper.GetRoom(ShopGoodExtension.RoomId, ShopGoodExtension.Grade, ShopGoodExtension.StackSize));
        }

        public override ShopGoodContentType GetShopGoodType()
        {
            return ShopGoodContentType.Room;
        }

        public override bool CanBuy()
        {
            // The room check runs first, and && short-circuits, so base.CanBuy is only evaluated
            // when the room is available.
            return CanBuyRoom() && base.CanBuy();
        }

        public override bool ContainsResources(ResourceType resourceType)
        {
            return false;
        }
        
        private bool CanBuyRoom()
        {
            CheckerCase checkerCase = CheckerCaseFactory.CreateForRoomAvailableCheck(GetRoom(), ShopGoodExtension);
            return ComplexChecker.Check(checkerCase);
        }

        public bool IsRoomOfType(Room.Types.Type type)
        {
            // The null check must come first, because GetRoom can return null and Type would then
            // be read on a null room.
            return GetRoom() != null && GetRoom().Type == type;
        }

        public bool IsTrainingRoomWithStat(UnitStat stat)
        {
            if (GetRoom() == null || GetRoom().Type != Room.Types.Type.TRAINING)
            {
                return false;
            }

            // This is only reached for TRAINING rooms, and it expects the room to carry a
            // TrainingRoomArticle extension.
            var trainingRoomArticle = GetRoom().GetExtension(TrainingRoomArticle.Ext);
            return trainingRoomArticle.Stat == stat;
        }

        public bool IsStorageRoomWithResourceType(ResourceType resourceType)
        {
            if (GetRoom() == null || GetRoom().Type != Room.Types.Type.STORAGE)
            {
                return false;
            }

            var storageArticle = GetRoom().GetExtension(StorageArticle.Ext);
            // Returns true if any entry in the storage's values list has the requested type. An
            // empty list gives false.
            return storageArticle.Storage.ValuesList.Any(item => item.Type == resourceType);
        }

        public int GetRoomId()
        {
            return ShopGoodExtension.RoomId;
        }

        public CheckerCase CreateCheckerForBuildRoom()
        {
            return CheckerCaseFactory.CreateForBuildRoom(this, GetRoom(), ShopGoodExtension);
        }

        /// <summary>
        /// Builds the same checker case that CanBuyRoom runs, but returns it so the caller can
        /// evaluate it.
        /// </summary>
        public CheckerCase CreateCheckerForRoomAvailable()
        {
            return CheckerCaseFactory.CreateForRoomAvailableCheck(GetRoom(), ShopGoodExtension);
        }
    }
}
