/*
 * Restores what a loss took away. Outside our normal location the notification is left
 * unacknowledged. Otherwise the session is marked as no longer waiting, recovery elements are
 * built from the notification, a summary dialog is queued, each element is applied, and the
 * notification is acknowledged.
 */
using System.Collections.Generic;
using Sh.ServerInteraction;
using Sh.Units;
using Sh.UnityUI;
using Sh.UnityUI.GuiSystem;

namespace Sh.Notifications {
    public class LossRecoveryNotificationProcessor : INotificationProcessor {
        public void Process(Notification notification) {
            if (Game.IsNotOurNormalLocation()) {
                return;
            }

            Main.Instance.Session.LossRecovery.SetWaitingForRewardComplete();
            var elements = ExtractData(notification);
            // The check stops a second summary dialog from being queued when one is already
            // waiting, so later notifications add no dialog of their own.
            if (!Main.Instance.GuiManager.DialogsQueue.HasQueuedDialog<LossRecoveryNotificationDialog>()) {
                Main.Instance.GuiManager.DialogsQueue.ShowQueuedDialog<LossRecoveryNotificationDialog>(
                    view => LossRecoveryNotificationPresenter.Show((LossRecoveryNotificationDialog) view,
                        elements));
            }

            foreach (ILossRecoveryElement element in elements) {
                element.Apply();
            }

            NotificationCommand.Apply(notification.Id);
        }

        /// <summary>
        /// Builds elements in a fixed order: units, resources, spells, portal spells. Parts that
        /// are empty or missing add nothing, so the list may end up empty.
        /// </summary>
        private static List<ILossRecoveryElement> ExtractData(Notification notification) {
            var data =
                notification.GetExtension<LossRecoveryNotification>(LossRecoveryNotification.Ext);
            var elements = new List<ILossRecoveryElement>();
            if (!data.UnitsNullOrEmpty) {
                var unitsManager = Game.Instance.Location.Units;
                var units = new List<Unit>();
                foreach (var unitId in data.UnitsList) {
                    var unit = unitsManager.GetUnitById(unitId);
                    // Ids not found in the location are skipped. For example, ids 5 and 9 with
                    // only unit 5 present give one element holding unit 5.
                    if (unit == null) {
                        continue;
                    }

                    units.Add(unit);
                }

                // If none of the ids resolve, no unit element is added.
                if (units.Count > 0) {
                    elements.Add(new UnitsHealthRecoveryElement(units));
                }
            }

            if (data.HasResources) {
                elements.Add(new ResourcesRecoveryElement(ResourcesCollection.CreateFromData(data.Resources)));
            }

            if (!data.SpellsNullOrEmpty) {
                elements.Add(new SpellsRecoveryElement(data.SpellsList));
            }

            if (!data.PortalSpellsNullOrEmpty) {
                elements.Add(new PortalSpellRecoveryElement(data.PortalSpellsList));
            }
            
            return elements;
        }

        public void Dispose() {
        }
    }
}
