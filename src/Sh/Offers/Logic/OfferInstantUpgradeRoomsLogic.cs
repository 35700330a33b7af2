/*
 * Runs an offer that instantly raises the grade of listed rooms up to a target and can also
 * improve their content. It pays diamonds for listed rooms whose grade was not raised. A single
 * lazily created instance serves as the offer logic. FindSuitableRooms checks the location's rooms
 * against the offer's target list, and its result drives the liveness check, the repeated upgrade
 * passes and the info tooltip. ApplyOnLocation records which article ids got a grade so that
 * compensation can be worked out after all passes finish.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Sh.News;
using Sh.Rooms;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI;
using Sh.UnityUI.Dialogs.Offer;
using Sh.UnityUI.GuiSystem;
using Sh.UnityUI.Offer;
using Sh.Utils;
using UnityEngine;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.Offers.Logic {
    public class OfferInstantUpgradeRoomsLogic : IOfferLogic {
        private static OfferInstantUpgradeRoomsLogic _instance;

        private OfferInstantUpgradeRoomsLogic() { }

        /// <summary>
        /// Created on first access; the private constructor leaves this property as the only way to
        /// get an instance.
        /// </summary>
        public static OfferInstantUpgradeRoomsLogic Instance {
            get { return _instance ?? (_instance = new OfferInstantUpgradeRoomsLogic()); }
        }

        /// <summary>
        /// Outside the normal location FindSuitableRooms returns an empty list, which would give a
        /// count of zero, so this early false keeps the offer from being judged dead there.
        /// </summary>
        public bool IsDeadByCustomLogic(Offer offer) {
            if (Game.IsNotOurNormalLocation()) {
                return false;
            }

            return FindSuitableRooms(offer).Count == 0;
        }

        private static List<RoomBase> FindSuitableRooms(Offer offer) {
            if (Game.IsNotOurNormalLocation()) {
                return new List<RoomBase>();
            }
            
            var settings = offer.Settings.GetExtension(InstantUpgradeRoomsOffer.Ext);
            List<RoomBase> suitableRooms = Game.Instance.Location.Rooms.FindAll(room => IsSuitable(room, settings));
            return suitableRooms;
        }

        /// <summary>
        /// Only the first target entry with the room's article id is used. The room qualifies if
        /// its grade is below the target. Otherwise it qualifies only when content upgrade is on
        /// and an IImprovableByOfferRoom component reports at least one improvement. Example:
        /// target 3, room at grade 3, content upgrade off, so it is not suitable.
        /// </summary>
        private static bool IsSuitable(RoomBase room, InstantUpgradeRoomsOffer settings) {
            var foundTargetSettings = settings.TargetRoomsList
                                              .FirstOrDefault(articleWithGrade => articleWithGrade.RoomArticleId == room.Room.Id);
            if (foundTargetSettings == null) {
                return false;
            }

            if (room.Room.Grade < foundTargetSettings.TargetGrade) {
                return true;
            }

            if (!foundTargetSettings.UpgradeRoomContent) {
                return false;
            }

            var improvableRoom = room.GetComponent<IImprovableByOfferRoom>();
            return improvableRoom != null && improvableRoom.GetContentImproves(foundTargetSettings.TargetGrade).Any();
        }

        public void ApplyOnLocation(Offer offer) {
            InstantUpgradeRoomsOffer settings = offer.Settings.GetExtension(InstantUpgradeRoomsOffer.Ext);
            HashSet<int> upgradedRoomIds = new HashSet<int>();
            int upgradesCount;
            
            // Each pass raises each suitable room by at most one grade, and the loop ends on the
            // first pass with no grade raised. Example: a room at grade 1 with target 3 reaches 2,
            // then 3, and the third pass counts zero and stops. Raising the throne first in each
            // pass can unlock other rooms within that same pass.
            do {
                upgradesCount = UpgradeIteration(offer, settings, upgradedRoomIds);
            } while (upgradesCount > 0);

            // This runs after the loop so the set holds every room that got a grade during this
            // activation.
            TryApplyCompensation(settings, upgradedRoomIds);
        }

        /// <summary>
        /// Sums DiamondCompensation over target entries that have it and whose article id got no
        /// grade, then credits the total once. Example: entry A (50) was upgraded and entry B (30)
        /// was not, so 30 diamonds are credited. A zero total skips the resource call.
        /// </summary>
        private static void TryApplyCompensation(InstantUpgradeRoomsOffer settings, HashSet<int> justUpgradedRooms) {
            // This operation is not very optimal, but it runs only on offer activation.
            int diamondCompensationAmount = 0;
            ReadOnlyCollection<InstantUpgradeRoomsOffer.Types.TargetRoomGrade> targetRooms = settings.TargetRoomsList;
            for (int i = 0; i < targetRooms.Count; i++) {
                InstantUpgradeRoomsOffer.Types.TargetRoomGrade roomGrade = targetRooms[i];
                if (roomGrade.HasDiamondCompensation && !justUpgradedRooms.Contains(roomGrade.RoomArticleId)) {
                    diamondCompensationAmount += roomGrade.DiamondCompensation;
                }
            }

            if (diamondCompensationAmount > 0) {
                Game.Instance.Location.OurResources.DeltaResources(ResourceType.DIAMOND, diamondCompensationAmount);
            }
        }

        private static int UpgradeIteration(Offer offer, InstantUpgradeRoomsOffer settings, HashSet<int> upgradedRoomIds) {
            List<RoomBase> suitableRooms = FindSuitableRooms(offer);
            suitableRooms.Sort(RoomsComparator); // Throne room should always go first
            int upgradedRoomsCount = 0;
            foreach (RoomBase room in suitableRooms) {
                InstantUpgradeRoomsOffer.Types.TargetRoomGrade roomSettings =
                        settings.TargetRoomsList.FirstOrDefault(roomWithGrade => roomWithGrade.RoomArticleId == room.Room.Id);
                if (roomSettings == null) {
                    Logger.Error("OfferInstantUpgradeRoomsLogic.ApplyOnLocation no room settings");
                    continue;
                }

                // The grade check comes first, so rooms suitable only for content never reach
                // TryUpgradeRoomOneGrade.
                bool wasGradeUpgraded = room.Room.Grade < roomSettings.TargetGrade && TryUpgradeRoomOneGrade(room);
                // This runs after the grade step so the content sees the new grade, and it repeats
                // on every pass for rooms with content upgrade enabled.
                ImproveRoomContentIfNeeded(room, roomSettings);
                // Only grade raises count, so content-only work never keeps the outer loop going.
                if (wasGradeUpgraded) {
                    upgradedRoomIds.Add(room.Room.Id);
                    ++upgradedRoomsCount;
                }
            }
            return upgradedRoomsCount;
        }

        /// <summary>
        /// Order is throne rooms first, then ascending article id, then ascending instance Id for
        /// rooms of the same article.
        /// </summary>
        private static int RoomsComparator(RoomBase x, RoomBase y) {
            if (x.Room.Type == Room.Types.Type.THRONE) {
                return -1;
            }

            if (y.Room.Type == Room.Types.Type.THRONE) {
                return 1;
            }

            if (x.Room.Id != y.Room.Id) {
                return x.Room.Id < y.Room.Id ? -1 : 1;
            }

            return x.Id < y.Id ? -1 : 1;
        }

        /// <summary>
        /// Returns true only when a grade action was performed. It fails if there is no next grade,
        /// or if the current throne grade is below the first valid throne level for grade + 1.
        /// </summary>
        private static bool TryUpgradeRoomOneGrade(RoomBase room) {
            var upgradeHelper = new RoomGradeHelper(room);
            if (!upgradeHelper.HasNextGrade()) {
                Logger.Error("OfferInstantUpgradeRoomsLogic.TryUpgradeRoomOneGrade no next grade");
                return false;
            }

            int currentThroneGrade = Game.Instance.Location.Rooms.GetThroneRoomGrade();
            int minThroneLevelForNextGrade = ThroneRoomSettings.GetFirstValidThroneLevelForUpgradeRoom(room.Room.Id, room.Room.Grade + 1);
            if (currentThroneGrade < minThroneLevelForNextGrade) {
                // For some reason, wrong throne room level in settings. Or some recheck failed in offer logic
                Logger.Error("OfferInstantUpgradeRoomsLogic.TryUpgradeRoomOneGrade wrong throne room grade");
                return false;
            }

            // A room still under construction has its construction finished rather than gaining a
            // further grade.
            if (room.IsUnderConstruction()) {
                upgradeHelper.InstantForceConstructionWithoutChecksAndPayment();
            } else {
                upgradeHelper.InstantGradeWithoutChecksAndPayment();
            }

            return true;
        }

        private static void ImproveRoomContentIfNeeded(RoomBase room, InstantUpgradeRoomsOffer.Types.TargetRoomGrade settings) {
            if (!settings.UpgradeRoomContent) {
                return;
            }

            var improvableRoom = room.GetComponent<IImprovableByOfferRoom>();
            if (improvableRoom == null) {
                Logger.Error("OfferInstantUpgradeRoomsLogic.UpgradeRoom upgradeRoomContent not supported for " + room.Room.Type);
                return;
            }

            // Content is improved to the lower of target and current grade. Example: target 5 and
            // a room stuck at grade 3 (its grade step failed) gives ImproveContent(3).
            int targetGrade = Mathf.Min(settings.TargetGrade, room.Room.Grade);
            improvableRoom.ImproveContent(targetGrade);
        }

        public IList<Reward> GetRewardsForUi(Offer offer, bool completed) {
            return new List<Reward>();
        }

        public bool ShouldApplyImmediately() {
            return true;
        }

        /// <summary>
        /// The description comes from the display scheme, and the info button appears only when the
        /// scheme has a tooltip.
        /// </summary>
        public void ShowCustomInPage(Offer offer, OfferDescriptionPage page) {
            OfferWindowScheme scheme = offer.Settings.Display.OfferWindowScheme;
            page.SetDescription(scheme.DescriptionList);

            if (scheme.HasInfoTooltip) {
                page.ShowInfoButton(button => OnInfoClick(button, offer));
            }
        }

        public object[] GetOptionalTextParams(Offer offer) {
            return new object[0];
        }

        public void OnCreateOffer(Offer offer) { }

        public INewsMessage CreateNewsMessage(Offer offer, Notification notification, bool offerWasApplied) {
            return new OfferNewsMessage(offer, notification, offerWasApplied);
        }

        /// <summary>
        /// The tooltip lists the rooms that are suitable at click time, each with its target grade
        /// and content improvements. The improvements are empty when the room lacks an
        /// IImprovableByOfferRoom component.
        /// </summary>
        private static void OnInfoClick(RectTransform button, Offer offer) {
            var settings = offer.Settings.GetExtension(InstantUpgradeRoomsOffer.Ext);
            var suitableRooms = FindSuitableRooms(offer);
            List<OfferInfoTooltipData.RoomInfo> roomInfos = new List<OfferInfoTooltipData.RoomInfo>();
            
            foreach (RoomBase room in suitableRooms) {
                InstantUpgradeRoomsOffer.Types.TargetRoomGrade roomSettings =
                        settings.TargetRoomsList.FirstOrDefault(roomWithGrade => roomWithGrade.RoomArticleId == room.Room.Id);
                if (roomSettings == null) {
                    Logger.Error("OfferInstantUpgradeRoomsLogic.OnInfoClick no room settings");
                    continue;
                }

                var improvableRoom = room.GetComponent<IImprovableByOfferRoom>();
                IEnumerable<IImprovableByOfferRoomContent> improves = improvableRoom != null
                        ? improvableRoom.GetContentImproves(roomSettings.TargetGrade)
                        : new List<IImprovableByOfferRoomContent>();
                roomInfos.Add(new OfferInfoTooltipData.RoomInfo(room, roomSettings.TargetGrade, improves));
            }
            
            // Sorting by the index of each room's entry in the target list makes the tooltip
            // follow the configured order. Rooms of the same article compare equal, and List.Sort
            // is unstable, so their relative order is not fixed.
            roomInfos.Sort((a, b) => 
                ArrayUtils.FindIndex(settings.TargetRoomsList, grade => grade.RoomArticleId == a.Room.Room.Id) 
              - ArrayUtils.FindIndex(settings.TargetRoomsList, grade => grade.RoomArticleId == b.Room.Room.Id));

            Vector3 tooltipPos = button.position;
            // Shifting left by 90 units times the button's world x scale keeps the offset in
            // proportion when the UI is scaled.
            tooltipPos += Vector3.left * 90 * button.lossyScale.x;
            
            // The tooltip is attached to the nearest GuiBase above the button.
            var tooltip = Main.Instance.GuiManager.ShowTooltip<OfferInfoTooltip>(button.GetComponentInParent<GuiBase>(), tooltipPos);
            tooltip.Init(new OfferInfoTooltipData(roomInfos.AsReadOnly()));
        }
    }
}
