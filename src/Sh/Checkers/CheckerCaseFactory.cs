/*
 * Builds CheckerCase instances for game actions. Each is an ordered list of checkers bound to
 * LocationResourcesContext.Instance unless a context is passed in. Order matters: ComplexChecker
 * stops at the first checker that fails, so a checker's position decides which restriction is
 * reported, and the checkers after it are not consulted. Several factories put a place check
 * before the resources check, and optional checkers are added only when their condition holds.
 */
using System;
using System.Collections.Generic;
using Sh.Checkers.Single;
using Sh.Crusade;
using Sh.Rooms;
using Sh.Settings;
using static Sh.Settings.CraftRules.Types;
using Sh.UI;
using Sh.UnityUI.GuiSystem;
using Sh.Units.Stats;

namespace Sh.Checkers {
	public static class CheckerCaseFactory {
		public static CheckerCase CreateForBuildRoom(
			RoomGoodEntity roomGoodEntity, Room room, RoomGood roomGood) {
			var checkers = new List<BaseSingleChecker>();

			// Purchase restrictions
			var purchaseRestrictionChecker = CreateRoomPurchaseRestrictionChecker(roomGood);
			// Only goods that declare a restriction get this checker, and it goes first, ahead of
			// the count, space, resource and worker checks.
			if (purchaseRestrictionChecker != null) {
				checkers.Add(purchaseRestrictionChecker);
			}

			// The room limit is tested before free space, and both before price and workers.
			checkers.AddRange(
				new List<BaseSingleChecker> {
					new RoomCountLimitChecker(room), 
					new HasFreeSpaceChecker(room),
					new HasEnoughResourcesChecker(LocationResourcesContext.Instance, roomGoodEntity.GetPrice()), 
					new HasFreeWorkersChecker()
				});
			return new CheckerCase(checkers);
		}

		/// <summary>
		/// Lighter variant with only the purchase restriction and the count limit: no price, space
		/// or worker checks.
		/// </summary>
		public static CheckerCase CreateForRoomAvailableCheck(Room room, RoomGood roomGood) {
			var checkers = new List<BaseSingleChecker>();

			// Purchase restrictions
			var purchaseRestrictionChecker = CreateRoomPurchaseRestrictionChecker(roomGood);
			if (purchaseRestrictionChecker != null) {
				checkers.Add(purchaseRestrictionChecker);
			}

			checkers.Add(new RoomCountLimitChecker(room));
			return new CheckerCase(checkers);
		}

		static RoomPurchaseRestrictionChecker CreateRoomPurchaseRestrictionChecker(RoomGood roomGood)
		{
			// Returns null when the good has no restriction; callers skip a null instead of adding
			// it.
			if (!roomGood.HasPurchaseRestriction) {
				return null;
			}

			return new RoomPurchaseRestrictionChecker(
				roomGood.PurchaseRestriction,
				roomGood.PurchaseRestrictionDescriptionLid);
		}

		/// <summary>
		/// Eligibility only: the room's upgrade logic and the throne grade, with no price or worker
		/// checks; CreateForUpgradeRoom adds those.
		/// </summary>
		public static CheckerCase CreateForCanUpgradeRoom(RoomBase room, int requiredThroneRoomGrade) {
			return new CheckerCase(new List<BaseSingleChecker> {
				new SpecificRoomUpgradeLogicChecker(room),
				new ThroneRoomGradeChecker(requiredThroneRoomGrade),
			});
		}

		/// <summary>
		/// restoreDialogCallback defaults to null and reaches only the resources checker.
		/// </summary>
		public static CheckerCase CreateForUpgradeRoom(RoomBase room, ResourcesCollection upgradePrice, int requiredThroneRoomGrade, Action restoreDialogCallback=null) {
			return new CheckerCase(new List<BaseSingleChecker> {
				new SpecificRoomUpgradeLogicChecker(room),
				new ThroneRoomGradeChecker(requiredThroneRoomGrade),
				new HasEnoughResourcesChecker(LocationResourcesContext.Instance, upgradePrice, restoreDialogCallback),
				new HasFreeWorkersChecker()
			});
		}

		/// <summary>
		/// Swaps the worker check for a place check on priceToFull, which runs before the price
		/// check, so lack of place is reported first.
		/// </summary>
		public static CheckerCase CreateForInstantUpgradeRoom(RoomBase room, ResourcesCollection upgradePrice, ResourcesCollection priceToFull, int requiredThroneRoomGrade,  Action restoreDialogCallback) {
			return new CheckerCase(new List<BaseSingleChecker> {
				new SpecificRoomUpgradeLogicChecker(room),
				new ThroneRoomGradeChecker(requiredThroneRoomGrade),
				new HasEnoughPlaceForBuyResourcesChecker(LocationResourcesContext.Instance, priceToFull),
				new HasEnoughResourcesChecker(LocationResourcesContext.Instance, upgradePrice, restoreDialogCallback)
			});
		}

		public static CheckerCase CreateForRemoveObstacle(Obstacle obstacle) {
			// Converts the obstacle's stored price data on every call.
			var price = ResourcesCollection.CreateFromData(obstacle.RemovePrice);
			return new CheckerCase(new List<BaseSingleChecker> {
				new HasEnoughResourcesChecker(LocationResourcesContext.Instance, price),
				new HasFreeWorkersChecker()
			});
		}

		public static CheckerCase CreateForUpgradeCaravan(ResourcesCollection price) {
			return new CheckerCase(new List<BaseSingleChecker> {
				new HasEnoughResourcesChecker(LocationResourcesContext.Instance, price),
			});
		}

		/// <summary>
		/// Checks only place for the price, not whether the price can be paid.
		/// </summary>
		public static CheckerCase CreateForInstantUpgradeCaravan(ResourcesCollection price) {
			return new CheckerCase(new List<BaseSingleChecker> {
				new HasEnoughPlaceForBuyResourcesChecker(LocationResourcesContext.Instance, price),
			});
		}

		/// <summary>
		/// Bound to LocationResourcesContext.Instance; the next overload accepts any
		/// ILocationResourcesContext.
		/// </summary>
		public static CheckerCase CreateForHasEnoughResources(ResourcesCollection price, Action restoreDialogCallback = null) {
			return new CheckerCase(new List<BaseSingleChecker> {
				new HasEnoughResourcesChecker(LocationResourcesContext.Instance, price, restoreDialogCallback),
			});
		}

		public static CheckerCase CreateForHasEnoughResources(ILocationResourcesContext hasResourcesContext, ResourcesCollection price, Action restoreDialogCallback = null) {
			return new CheckerCase(new List<BaseSingleChecker> {
				new HasEnoughResourcesChecker(hasResourcesContext, price, restoreDialogCallback),
			});
		}

		/// <summary>
		/// Place for priceToFull is tested before whether price can be paid, both against the given
		/// context.
		/// </summary>
		public static CheckerCase CreateForBuyResources(ILocationResourcesContext hasResourcesContext, ResourcesCollection price, ResourcesCollection priceToFull, Action restoreDialogCallback = null) {
			return new CheckerCase(new List<BaseSingleChecker> {
				new HasEnoughPlaceForBuyResourcesChecker(hasResourcesContext, priceToFull),
				new HasEnoughResourcesChecker(hasResourcesContext, price, restoreDialogCallback)
			});
		}

		/// <summary>
		/// Same order as CreateForBuyResources, fixed to the shared location context.
		/// </summary>
		public static CheckerCase CreateForDefenceInstantUpgrade(ResourcesCollection price, ResourcesCollection priceToFull, Action restoreDialogCallback = null) {
			return new CheckerCase(new List<BaseSingleChecker> {
				new HasEnoughPlaceForBuyResourcesChecker(LocationResourcesContext.Instance, priceToFull),
				new HasEnoughResourcesChecker(LocationResourcesContext.Instance, price, restoreDialogCallback)
			});
		}

		/// <summary>
		/// Pieces are checked before resources; the restore callback given to the resources checker
		/// reopens the craft dialog for this room and craft element.
		/// </summary>
		public static CheckerCase CreateForStartCraft(WorkshopRoomStateHolder workshop, CraftElement craftElement) {
			return new CheckerCase(new List<BaseSingleChecker> {
				new HasEnoughPiecesForCraftChecker(workshop, craftElement),
				new HasEnoughResourcesChecker(LocationResourcesContext.Instance,
					ResourcesCollection.CreateFromData(craftElement.CraftResources),
					restoreDialogCallback: () => { GuiFactory.ShowCraftDialog(workshop.BaseRoom, craftElement); }
				)
			});
		}

		/// <summary>
		/// An empty squad is reported before an incomplete one, and spells come last;
		/// onAddSpellsCallback goes only to the spells checker.
		/// </summary>
		public static CheckerCase CreateForGoToCrusadeBattle(CrusadeUnitsManager units, CrusadeSpellsManager spells, Action onAddSpellsCallback) {
			return new CheckerCase(new List<BaseSingleChecker> {
				new CrusadeSquadNotEmptyChecker(units),
				new CrusadeSquadFullChecker(units),
				new AllCrusadeSpellsInUseChecker(spells, onAddSpellsCallback)
			});
		}

		public static CheckerCase CreateForGoToPve(
			IList<UnitStats> battleSquadStats, int maxSquadSize,
			ResourcesCollection travelPrice, ResourcesCollection rewards, Action closeDialogCallback, Action restoreDialogCallback, bool showBestBattleAdvices) 
		{
			var checkerList = new List<BaseSingleChecker>();
			// The advice checkers wrap the required ones: squad health and size come before the
			// price and reward-space checks, and the spells check comes last, all only when
			// showBestBattleAdvices is true.
			if (showBestBattleAdvices) {
				checkerList.Add(new BattleSquadHealthyChecker(battleSquadStats, "LID.TravelInfoDialog.Units.Unhealthy"));
				checkerList.Add(new BattleSquadFullChecker(battleSquadStats, maxSquadSize));
			}
			checkerList.Add(new HasEnoughResourcesChecker(LocationResourcesContext.Instance, travelPrice, restoreDialogCallback));
			checkerList.Add(new HasEnoughPlaceForRewardsChecker(rewards));
			if (showBestBattleAdvices) {
				checkerList.Add(new AllReadySpellsInUseChecker(closeDialogCallback, restoreDialogCallback));
			}
			return new CheckerCase(checkerList);
		}

		/// <summary>
		/// Always uses the squad checks, checks the price with HasEnoughResourcesInScoutChecker
		/// instead of a location context, and has no reward-space check.
		/// </summary>
		public static CheckerCase CreateForGoToPvp(List<UnitStats> battleSquadStats, int maxBattleSquadSize, ResourcesCollection travelPrice) {
			return new CheckerCase(new List<BaseSingleChecker> {
				new BattleSquadHealthyChecker(battleSquadStats, "LID.TravelInfoDialog.Units.Unhealthy"),
				new BattleSquadFullChecker(battleSquadStats, maxBattleSquadSize),
				new HasEnoughResourcesInScoutChecker(travelPrice),
			});
		}

		public static CheckerCase CreateForChangePvpOpponent(ResourcesCollection price) {
			return new CheckerCase(new List<BaseSingleChecker> {
				new HasEnoughResourcesInScoutChecker(price),
			});
		}

		public static CheckerCase CreateForAllReadySpellsInUse(Action closeDialogCallback, Action restoreDialogCallback) {
			return new CheckerCase(new List<BaseSingleChecker> {
				new AllReadySpellsInUseChecker(closeDialogCallback, restoreDialogCallback)
			});
		}

		public static CheckerCase CreateForOpenChest(Chest chest) {
			return new CheckerCase(new List<BaseSingleChecker> {
				new HasEnoughPlaceChestRewardsChecker(chest)
			});
		}

		public static CheckerCase CreateForCancelTourney(ResourcesCollection participationPrice) {
			// The captions are localized when the case is built, not when the check fails.
			return new CheckerCase(new List<BaseSingleChecker> {
				new HasEnoughPlaceForNewResourcesChecker(participationPrice, new HasEnoughPlaceForNewResourcesChecker.DialogCaptions {
					Description = Localization.Get("LID.Tourney.ConfirmCancelDialog.NotEnoughPlace"),
					OkButton = Localization.Get("LID.Tourney.ConfirmCancelDialog.NotEnoughPlace.Confirm"),
				})
			});
		}
	}
}
