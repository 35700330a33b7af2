/*
 * Raises the throne room to its top grade by spending diamonds, in a loop capped at 100 rounds.
 * Each round takes the shortfall of the throne's upgrade price. If the location can hold that
 * shortfall, the throne is upgraded instantly for diamonds. Otherwise the code tries to build new
 * storage rooms, then to upgrade existing ones, which lets the next round fit. CanContinue ends
 * the loop once the throne has no next grade or no storage can be built or upgraded. Lack of
 * diamonds or of room shows a failure dialog and stops.
 */
namespace Sh {
	using System;
	using System.Collections.Generic;
	using Sh.Checkers;
	using Sh.LocationState;
	using Sh.Rooms;
	using Sh.ServerInteraction;
	using Sh.Settings;
	using Sh.UnityUI.GuiSystem;
	using Sh.UnityUI;

	public class UpgradeThroneToMax {
		public static void Execute() {
			if (Game.IsNotOurNormalLocation()) {
				return;
			}

			RoomBase throne = Game.Instance.Location.Rooms.GetThroneRoom();
			// The cap of 100 rounds bounds the loop even if the checks in CanContinue keep passing
			// without progress.
			for (int i = 0; CanContinue(throne) && i < 100; ++i) {
				// Only the missing part of the upgrade price is checked against capacity, not the
				// full price.
				ResourcesCollection resourcesForUpgradeThrone = Game.Instance.Location.OurResources
				                                                    .GetInsufficientResources(
					                                                    ResourcesCollection.CreateFromData(
						                                                    throne.Room.UpgradePrice));
				if (Game.Instance.Location.OurResources.HasEnoughPlaceForAllResources(resourcesForUpgradeThrone)) {

					RoomGradeHelper roomGradeHelper = new RoomGradeHelper(throne);
					// The diamond price covers the full upgrade price and the next grade's build
					// time, scaled by the owner's throne grade.
					ResourcesCollection diamondsCost =
						MoneyUtils.GetDiamondsToInstantUpgrade(
							ResourcesCollection.CreateFromData(throne.Room.UpgradePrice),
							RoomGradeHelper.GetNextGrade(throne).BuildTime,
							Main.Instance.Session.Owner.ThroneRoomGrade
						);
					if (!Game.Instance.Location.OurResources.HasEnoughResources(diamondsCost)) {
						ShowFailDialog("Недостаточно алмазов для продолжения праздника!");
						return;
					}

					roomGradeHelper.InstantGrade();
				}
				else {
					// Building storages is tried first. Upgrading existing storages is the
					// fallback only when no storage was built this round.
					if (!TryBuildStorages()) {
						if (!TryUpgradeStorages()) {
							ShowFailDialog("Невозможно больше ни построить ни улучшить ни одного строения!");
							return;
						}
					}
				}
			}

			// Reached whenever the loop ends without an early return. That includes the throne
			// reaching its last grade and the 100-round cap.
			ShowFailDialog("Невозможно больше ни построить ни улучшить ни одного строения!");
		}

		/// <summary>
		/// Goes through every storage room and may upgrade several in one call. Rooms with no next
		/// grade, or whose price shortfall does not fit, are skipped. Unlike
		/// CanUpgradeAtLeastOneStorage, this method checks no throne-grade requirement.
		/// </summary>
		private static bool TryUpgradeStorages() {
			bool result = false;
			List<RoomBase> storages = Game.Instance.Location.Rooms.FindAll((item) => {
				return item.Room.Type == Room.Types.Type.STORAGE;
			});

			foreach (RoomBase storage in storages) {
				if (!DataHelper.HasNextGrade(storage.Room)) {
					continue;
				}

				ResourcesCollection resourcesForUpgradeStorage = Game.Instance.Location.OurResources
				                                                     .GetInsufficientResources(
					                                                     ResourcesCollection.CreateFromData(
						                                                     storage.Room.UpgradePrice));
				if (!Game.Instance.Location.OurResources.HasEnoughPlaceForAllResources(resourcesForUpgradeStorage)) {
					continue;
				}

				ResourcesCollection diamondsCost =
					MoneyUtils.GetDiamondsToInstantUpgrade(
						ResourcesCollection.CreateFromData(storage.Room.UpgradePrice),
						RoomGradeHelper.GetNextGrade(storage).BuildTime,
						Main.Instance.Session.Owner.ThroneRoomGrade
					);
				// The first storage the player cannot pay diamonds for shows the dialog and
				// returns false. This happens even if earlier storages in this call were already
				// upgraded.
				if (!Game.Instance.Location.OurResources.HasEnoughResources(diamondsCost)) {
					ShowFailDialog("Недостаточно алмазов для продолжения праздника!");
					result = false;
					break;
				}

				RoomGradeHelper roomGradeHelper = new RoomGradeHelper(storage);

				// A storage still under construction is force-built instead of being graded.
				if (storage.IsUnderConstruction()) {
					roomGradeHelper.ForceBuild(false);
				}
				else {
					roomGradeHelper.InstantGrade();
				}

				result = true;
			}

			return result;
		}

		/// <summary>
		/// Buys and instantly builds storage rooms from the economy shop category. Goods that are
		/// not storage rooms are skipped, as are those the availability checker rejects and those
		/// whose price the location cannot hold. It returns true if at least one room was built and
		/// no stop case was hit. A missing position or too few diamonds shows a dialog and returns
		/// false.
		/// </summary>
		private static bool TryBuildStorages() {
			bool result = false;
			IList<IShopGoodEntity> inCategory = DataHelper.Shop.GetInCategory(CategoryType.ECONOMY_CATEGORY);

			foreach (IShopGoodEntity shopEntity in inCategory) {
				if (!(shopEntity is RoomGoodEntity)) {
					continue;
				}

				RoomGoodEntity item = (RoomGoodEntity)shopEntity;
				if (!item.IsRoomOfType(Room.Types.Type.STORAGE)) {
					continue;
				}

				CheckerCase roomAvailableChecker = item.CreateCheckerForRoomAvailable();
				if (!ComplexChecker.Check(roomAvailableChecker)) {
					continue;
				}

				if (!Game.Instance.Location.OurResources.HasEnoughPlaceForAllResources(shopEntity.GetPrice())) {
					continue;
				}

				List<UnityEngine.Vector3> positions = Game.Instance.Location.Rooms.GetPositionsForNewRoom(item.GetRoom(), false);
				// With no free position the loop stops completely rather than trying the next shop
				// item.
				if (positions.Count == 0) {
					ShowFailDialog("мешают обстаклы, а я их не убираю пока");
					result = false;
					break;
				}

				// When the price cannot be paid, the missing resources are bought with diamonds
				// first. This happens only if the diamonds for that purchase are on hand.
				if (!Game.Instance.Location.OurResources.HasEnoughResources(shopEntity.GetPrice())) {
					ResourcesCollection resources =
						Game.Instance.Location.OurResources.GetInsufficientResources(shopEntity.GetPrice());
					int diamondsCount = MoneyUtils.GetDiamondsToBuyResources(
						resources,
						Main.Instance.Session.Owner.ThroneRoomGrade
					);

					if (!Game.Instance.Location.OurResources
					         .HasEnoughResources(new ResourcesCollection(ResourceType.DIAMOND, diamondsCount))) {
						ShowFailDialog("Недостаточно алмазов для продолжения праздника!");
						result = false;
						break;
					}

					Game.Instance.Location.OurResources.BuyResources(resources);
				}

				// The room is placed at the first free position. The price is then deducted by
				// adding its inverse, and the location is set back to its default state.
				RoomBase purchasedRoom = Game.Instance.Location.Rooms.PurchaseNewRoom(item.GetRoom(), positions[0], item);
				Game.Instance.Location.OurResources.DeltaResources(shopEntity.GetPrice().Invert());
				Game.Instance.Location.SetState(MainStateDefault.Instance);
				RoomGradeHelper roomGradeHelper = new RoomGradeHelper(purchasedRoom);
				
				int diamondsCost4Force =
					MoneyUtils.GetDiamondsToForce(
						purchasedRoom.Room.BuildTime,
						ProcessTimeCost.Types.ProcessType.BUILD_PROCESS
					);

				// This check comes after the purchase and deduction. If it fails, the room stays
				// purchased but unbuilt, and the method returns false.
				if (!Game.Instance.Location.OurResources
				         .HasEnoughResources(new ResourcesCollection(ResourceType.DIAMOND, diamondsCost4Force))) {
					ShowFailDialog("Недостаточно алмазов для продолжения праздника!");
					result = false;
					break;
				}

				roomGradeHelper.ForceBuild(false);
				result = true;
			}

			return result;
		}

		/// <summary>
		/// The throne must have a next grade, and at least one storage must be upgradable or
		/// buildable. Without either, the loop stops even if the throne upgrade itself would fit.
		/// </summary>
		private static bool CanContinue(RoomBase throne) {
			if (!DataHelper.HasNextGrade(throne.Room)) {
				return false;
			}

			if (!CanUpgradeAtLeastOneStorage() && !CanBuildAtLeastOneStorage()) {
				return false;
			}

			return true;
		}

		private static bool CanBuildAtLeastOneStorage() {
			
			IList<IShopGoodEntity> inCategory = DataHelper.Shop.GetInCategory(CategoryType.ECONOMY_CATEGORY);

			foreach (IShopGoodEntity shopEntity in inCategory) {
				if (!(shopEntity is RoomGoodEntity)) {
					continue;
				}

				RoomGoodEntity item = (RoomGoodEntity)shopEntity;
				if (!item.IsRoomOfType(Room.Types.Type.STORAGE)) {
					continue;
				}
				
				// Looks up the throne level that grade 1 of this storage needs. The storage counts
				// only if the current throne grade is at or above that level and its shop price
				// fits.
				int throneGrade = ThroneRoomSettings.GetFirstValidThroneLevelForUpgradeRoom(item.GetRoomId(), 1);
				if (throneGrade > Game.Instance.Location.Rooms.GetThroneRoomGrade()) {
					continue;
				}

				if (Game.Instance.Location.OurResources.HasEnoughPlaceForAllResources(shopEntity.GetPrice())) {
					return true;
				}
			}

			return false;
		}

		private static bool CanUpgradeAtLeastOneStorage() {
			List<RoomBase> storages = Game.Instance.Location.Rooms.FindAll((item) => {
				return item.Room.Type == Room.Types.Type.STORAGE;
			});

			foreach (RoomBase storage in storages) {
				if (!DataHelper.HasNextGrade(storage.Room)) {
					continue;
				}

				// The requirement is looked up for the next grade. For example, a grade-3 storage
				// checks grade 4, and if that needs throne level 5 while the throne is at 4, the
				// storage is skipped.
				int throneGrade = ThroneRoomSettings.GetFirstValidThroneLevelForUpgradeRoom(storage.Room.Id, storage.Room.Grade + 1);
				if (throneGrade > Game.Instance.Location.Rooms.GetThroneRoomGrade()) {
					continue;
				}
				
				// This uses the full upgrade price, whereas TryUpgradeStorages checks only the
				// shortfall.
				if (Game.Instance.Location.OurResources.HasEnoughPlaceForAllResources(
					    ResourcesCollection.CreateFromData(storage.Room.UpgradePrice))) {
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Opens a simple dialog with an OK button, showing the given message under a fixed title.
		/// </summary>
		private static void ShowFailDialog(string message) {
			SimpleDialog dialog = Main.Instance.GuiManager.ShowDialog<SimpleDialog>();
			dialog.InitOkDialog("Не получилось", message, "Угу");
		}
	}
}
