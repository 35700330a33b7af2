/*
 * Checks whether storage can hold the resources still missing from a purchase price, by comparing
 * the shortfall from the resources context against its free capacity. A dialog is offered only
 * when Game.IsOurNormalLocation is true. On yes, the price is walked to find the first resource
 * whose maximum capacity is below its price. For that resource it either steers to a matching
 * storage room or schedules a shop subtutorial to buy one. On no, the active simple dialog is
 * hidden.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.LocationState;
using Sh.Rooms;
using Sh.Settings;
using static Sh.Settings.Resources.Types;
using Sh.Tutorial;
using Sh.UI;
using Sh.UnityUI;
using Sh.UnityUI.GuiSystem;
using Sh.Units.Stats;
using UnityEngine;

namespace Sh.Checkers.Single
{
	public class HasEnoughPlaceForBuyResourcesChecker : SimpleSingleChecker
    {
        private readonly ResourcesCollection _priceToFull;
        private readonly ILocationResourcesContext _resourcesContext;

        public HasEnoughPlaceForBuyResourcesChecker(ILocationResourcesContext resourcesContext, ResourcesCollection priceToFull)
        {
            _resourcesContext = resourcesContext;
            _priceToFull = priceToFull;
        }

        protected override bool InternalCheck()
        {
	        // Capacity is tested against the shortfall, not against the whole price.
	        ResourcesCollection insufficientResources = _resourcesContext.GetInsufficientResources(_priceToFull);
	        bool hasEnoughPlaceForAllResources = _resourcesContext.HasEnoughPlaceForAllResources(insufficientResources);
	        return hasEnoughPlaceForAllResources;
        }

        public override string GetNotificationMessage()
        {
            return Localization.Get ("LID.HasNotCapacity.Description");
        }

        public override bool HasDialog()
        {
	        return Game.IsOurNormalLocation();
        }

        public override void ShowDialog(Action successCallback)
        {
            SimpleDialog dialog = Main.Instance.GuiManager.ShowDialog<SimpleDialog>();
            dialog.InitYesNoDialog(Localization.Get("LID.HasNotCapacity.Label"), Localization.Get("LID.Window.NeedUpgradeStorage.Description"), Localization.Get("LID.Window.NeedUpgradeStorage.Ok"), Localization.Get("LID.Window.Button.Cancel"));
            // Assigned with = rather than +=, so this replaces any handler already set on OnYesNo.
            dialog.OnYesNo = ShowResourceRoom;
        }

        private void ShowResourceRoom(bool yes)
        {
	        if (yes)
	        {
		        ResourcesCollection maxResources = Game.Instance.Location.OurResources.Max;
		        foreach (KeyValuePair<ResourceType, int> price in _priceToFull)
		        {
			        // A resource fails when the max collection lacks it or its max is below the
			        // price; for example, a max of 500 against a price of 800 opens the window for
			        // that type. Only the first failing type is handled.
			        if (!(maxResources.Contains(price.Key) && maxResources[price.Key] >= price.Value))
			        {
				        ShowWindowFor(price.Key);
				        return;
			        }
		        }
	        } else
	        {
		        Main.Instance.GuiManager.TryPerformActionOnActiveDialog<SimpleDialog>(delegate (SimpleDialog dialog)
		        {
			        dialog.Hide(false);
		        });
	        }
        }

        private static void ShowWindowFor(ResourceType resourceType)
		{
			// All dialogs are closed before the camera, state or upgrade dialog changes below.
			Main.Instance.GuiManager.CloseActiveDialogs();
			// The first storage room that has a next grade and whose storage lists this resource
			// type is used; rooms failing any of these tests are skipped.
			foreach (RoomBase roomBase in Game.Instance.Location.Rooms)
			{
				Room room = roomBase.Room;
				if (room.Type != Room.Types.Type.STORAGE)
				{
					continue;
				}
				if (!DataHelper.HasNextGrade(room))
				{
					continue;
				}
				StorageArticle roomArticle = room.GetExtension<StorageArticle>(StorageArticle.Ext);
				if (roomArticle.Storage.ValuesList.All(item => item.Type != resourceType))
				{
					continue;
				}
				// A room under construction is centred with a 2f tween and selected, instead of
				// opening the upgrade dialog.
				if (roomBase.IsUnderConstruction())
				{
					Game.Instance.CameraNavigator.TweenTo(roomBase.GetCenter(), 2f);
					Game.Instance.Location.SetState(MainStateSelectedRoom.Create(roomBase));
				}
				else
				{
					int throneGrade = Game.Instance.Location.Rooms.GetThroneRoomGrade();
					CheckerCase checker = CheckerCaseFactory.CreateForCanUpgradeRoom(roomBase, throneGrade);
					// The room is skipped only when the upgrade check fails and it also has no
					// RoomEventController; if either holds, the upgrade dialog opens.
					if (!ComplexChecker.Check(checker) && roomBase.GetComponent<RoomEventController>() == null)
					{
						continue;
					}
					Game.Instance.Location.SetState(MainStateDefault.Instance);
					StorageUpgradeDialog dialog = Main.Instance.GuiManager.ShowDialog<StorageUpgradeDialog>();
					dialog.Init(roomBase);
				}
				// Any room that reaches this point ends the search, so at most one room is acted
				// on.
				return;
			}
			// Reached only when no storage room qualifies; if the shop has a room good for this
			// type, the economy shop opens with a buy subtutorial, otherwise nothing happens.
			IShopGoodEntity shopGoodEntity = DataHelper.Shop.GetRoomShopGoodForStorage(resourceType);
			if (shopGoodEntity != null)
			{
				Game.Instance.Location.SetState(new MainStateShop(CategoryType.ECONOMY_CATEGORY));
				Main.Instance.Session.Tutorial.ScheduleSubtutorial(TutorialStepBuilder.Create().AddActionBuyShopGood(shopGoodEntity).Build());
			}
		}
	}
}
