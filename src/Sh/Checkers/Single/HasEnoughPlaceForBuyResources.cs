/*
 * Checks whether storage has room for the resources still missing from a price, and when it does
 * not, offers a yes/no dialog that walks the player toward more capacity. ShowDialog keeps the
 * context in a field for the dialog callback. On "yes", the code takes the first resource whose
 * storage maximum is below the required amount and tries three things in order. First it looks for
 * a storage room that holds that resource and has a next grade. Failing that, it looks for an
 * economy-shop storage good and schedules a tutorial step to buy it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.LocationState;
using Sh.Rooms;
using Sh.Settings;
using Sh.Tutorial;
using Sh.UnityUI;
using Sh.UnityUI.Screens;
using UnityEngine;

namespace Sh.Checkers.Single
{
	public class HasEnoughPlaceForBuyResources : ISingleChecker
	{
		private CheckerContext _context;

		public bool Check(CheckerContext context)
		{
			// Only the shortfall has to fit, not the whole price.
			ResourcesCollection insufficientResources = Game.Instance.Location.Resources.GetInsufficientResources(context.PriceToFull);
			return Game.Instance.Location.Resources.HasEnoughPlaceForAllResources(insufficientResources);
		}

		public string GetNotificationMessage(CheckerContext context)
		{
			return Localization.Get("LID.HasNotCapacity.Description");
		}

		public void ShowDialog(CheckerContext context, Action successCalback)
		{
			// The yes/no callback has no parameters, so ShowResourceRoom reads the context from
			// this field; ShowDialog must run before the answer arrives.
			_context = context;
			ShowQuestion();
		}

		private void ShowQuestion()
		{
            var dialog = Main.Instance.GuiManager.ShowDialog<SimpleDialog>();
            dialog.InitYesNoDialog(
                Localization.Get("LID.HasNotCapacity.Label"),
                Localization.Get("LID.Window.NeedUpgradeStorage.Description"),
                Localization.Get("LID.Window.NeedUpgradeStorage.Ok"),
                Localization.Get("LID.Window.Button.Cancel"));
			dialog.OnYesNo = ShowResourceRoom;
		}

		private void ShowResourceRoom(bool yes)
		{
			if (yes)
			{
				if (!Main.Instance.GuiManager.IsCurrentScreen<MainScreen>()) 
				{
					Main.Instance.GuiManager.ShowScreen<MainScreen>(false);
				}

				Main.Instance.GuiManager.CloseActiveDialogs();
				ResourcesCollection maxResources = Game.Instance.Location.Resources.Max;
				ResourcesCollection priceToFull = _context.PriceToFull;
				// Only the first short resource is handled. For example, a Max of 500 against a
				// needed 800 picks that resource, and a resource missing from Max counts as short.
				// If no resource is short, the player only sees the dialogs close.
				foreach (var item in priceToFull)
				{
					if (maxResources.Contains(item.Key) && maxResources[item.Key] >= item.Value)
					{
						continue;
					}

					ShowWindowFor(item.Key);
					return;
				}
			}
			else
			{
				SimpleDialog activeDialog = Main.Instance.GuiManager.GetActiveDialog<SimpleDialog>();
				// Unity's implicit bool conversion also skips a dialog object that has already
				// been destroyed.
				if ((bool)activeDialog)
				{
					activeDialog.Hide(false);
				}
			}
		}

		private void ShowWindowFor(ResourceType resourceType)
		{
			foreach (RoomBase room in Game.Instance.Location.Rooms)
			{
				Sh.Settings.Room settingsRoom = room.Room;
				// Only storage rooms that have a next grade and store the wanted resource are
				// considered.
				if (settingsRoom.Type != Sh.Settings.Room.Types.Type.STORAGE)
				{
					continue;
				}

				if (!DataHelper.HasNextGrade(settingsRoom))
				{
					continue;
				}

				StorageArticle extension = settingsRoom.GetExtension<StorageArticle>(StorageArticle.Ext);
				if (extension.Storage.ValuesList.All(item => item.Type != resourceType))
				{
					continue;
				}

				// A room carrying a BuildStateHolder gets the camera moved to it and is selected,
				// instead of opening the upgrade dialog.
				if (room.GetComponent<BuildStateHolder>() != null)
				{
					Game.Instance.CameraNavigator.TweenTo(room.GetCenter(), 2f);
					Game.Instance.Location.SetState(MainStateSelectedRoom.Create(room));
					return;
				}

				int throneRoomGrade = Game.Instance.Location.Rooms.GetThroneRoomGrade();
				// The upgrade check uses the room's upgrade price and the throne room grade. Rooms
				// that fail CAN_UPGRADE_ROOM are skipped, and the search moves on to the next
				// room.
				CheckerContext context = CheckerContext.CreateForUpgradeRoom(ResourcesCollection.CreateFromData(settingsRoom.UpgradePrice), throneRoomGrade, room);
				if (!ComplexChecker.Check(CheckerCases.CAN_UPGRADE_ROOM, context))
				{
					continue;
				}
				var form = Main.Instance.GuiManager.ShowDialog<StorageUpgradeDialog>();
				form.Init(room);
				return;
			}
            //если предыдущий цикл не был отработан по каким то причинам, то ищем в магазине еще добавленный, но не встроенный склад на поле.
            {
                var shopCategory = DataHelper.GetShop();
                // This fallback is reached only when no placed room led to a return.
                IList<ShopGood> res = shopCategory.GoodsList.ToList().FindAll(item => item.Category == CategoryType.ECONOMY_CATEGORY);

                foreach (ShopGood good in res)
                {
                    RoomGood roomGood = good.GetExtension<RoomGood>(RoomGood.Ext);
                    Sh.Settings.Room room = DataHelper.GetRoom(roomGood.RoomId, 1, 1);

                    if (room.Type != Sh.Settings.Room.Types.Type.STORAGE)
                        continue;
                    
                    var extension = room.GetExtension<StorageArticle>(StorageArticle.Ext);
                    if (extension.Storage.ValuesList.Any(item => item.Type == resourceType))
                    {
                        //все чисто переходим в меню и выделяем нужную покупку
                        Game.Instance.Location.SetState(new MainStateShop(CategoryType.ECONOMY_CATEGORY));

                        // The location switches to the economy shop first, then a tutorial step
                        // points at buying this good. If no good matches, nothing more happens.
                        Main.Instance.Session.Tutorial.ScheduleSubtutorial(TutorialStepBuilder.Create().AddActionBuyShopGood(good, false).Build());
                            return;
                    }


                }
            }
        }
		public bool HasDialog()
		{
			// Always true, so callers go through ShowDialog.
			return true;
		}
	}
}
