using System;
using System.Collections.Generic;
using System.Linq;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.Storage;
using Sh.UI;
using Sh.UnityUI.Dialogs.Gemstones;
using Sh.Units;
using Logger = Sh.Utils.Log.Logger;

namespace Sh
{
    /// <summary>
    /// Takes gemstones out of a piece of equipment: the server is told (ExtractGemstoneRequest by
    /// slot ids), each gem goes to the storage, and the equipment is replaced by a copy without
    /// them — on the unit wearing it, or in the storage.
    /// </summary>
    public static class ExtractGemstoneFromItemOperator
    {
        /// <summary>
        /// Extraction from a stored item before it is disenchanted: no price is taken (the gems
        /// come back with the disenchant). Returns the stored copy without the gems.
        /// </summary>
        public static StoredEquipment PerformFromStorage(IList<int> slotIds, StoredEquipment equipment)
        {
            SendRequest(slotIds, equipment, null);
            EquipmentEntry newEntry;
            return Extract(slotIds, equipment, null, out newEntry) ?? equipment;
        }

        /// <summary>
        /// Extraction of one gem chosen in the gemstone dialog: its extract price is paid; when
        /// resources are missing, the buy-resources dialog opens and retries after buying.
        /// onSuccess gets the new equipment entry.
        /// </summary>
        public static void PerformWithPurchaseDialog(GemstoneData gemstone, EquipmentData equipment, Action retry, Action<EquipmentEntry> onSuccess)
        {
            if (gemstone == null || equipment == null || equipment.Equipment == null)
            {
                Logger.Error("ExtractGemstoneFromItemOperator: no gemstone or equipment");
                return;
            }

            ResourcesCollection price = gemstone.Gemstone.Description.ExtractPrice != null
                ? ResourcesCollection.CreateFromData(gemstone.Gemstone.Description.ExtractPrice)
                : ResourcesCollection.CreateEmpty();
            ResourcesCollection insufficient = OurResourcesContext.Instance.GetInsufficientResources(price);
            if (insufficient != null && !insufficient.IsEmpty())
            {
                Main.Instance.GuiManager.ShowDialog<BuyResourcesDialog>().Init(insufficient, retry, null);
                return;
            }

            var slotIds = new List<int> { gemstone.GetEquipmentSlotId() };
            SendRequest(slotIds, equipment.Equipment, equipment.Unit);
            if (!price.IsEmpty())
            {
                Game.Instance.Location.OurResources.DeltaResources(-price);
            }
            EquipmentEntry newEntry;
            Extract(slotIds, equipment.Equipment, equipment.Unit, out newEntry);
            onSuccess?.Invoke(newEntry);
        }

        private static void SendRequest(IList<int> slotIds, StoredEquipment equipment, Unit unit)
        {
            var placement = unit != null
                ? new EquipmentPlacement(null, new EquipmentPlacement.Types.EquippedItem(unit.Id, equipment.Description.Type))
                : new EquipmentPlacement((int) equipment.Index, null);
            ServerConnector.Instance.Send(new ExtendedGameRequest<ExtractGemstoneRequest>(BaseRequest.Types.Type.EXTRACT_GEMSTONE,
                ExtractGemstoneRequest.Cmd, new ExtractGemstoneRequest(placement, slotIds.ToList())));
        }

        /// <summary>
        /// Changes the client state as the server will: gems to the storage, equipment replaced.
        /// Returns the new stored equipment, or null when it is worn by the unit.
        /// </summary>
        private static StoredEquipment Extract(IList<int> slotIds, StoredEquipment equipment, Unit unit, out EquipmentEntry newEntry)
        {
            EquipmentEntry entry = equipment.Entry;
            var kept = new List<EquipmentGemstoneSlot>();
            if (!entry.GemstonesNullOrEmpty)
            {
                foreach (EquipmentGemstoneSlot slot in entry.GemstonesList)
                {
                    if (slotIds.Contains(slot.SlotId))
                    {
                        Logger.Log("[STORAGE_OPERATION] add extracted gemstone");
                        Game.Instance.Location.Storage.Add(StoredItemFactory.CreateGemstoneCandidate(slot.Gemstone, 1));
                    }
                    else
                    {
                        kept.Add(slot);
                    }
                }
            }

            newEntry = new EquipmentEntry(
                entry.EquipmentId, entry.TierId, entry.RestrictionsList, entry.ParametersList,
                entry.HasViewId ? entry.ViewId : (int?) null,
                kept, entry.GemstoneSlotsList,
                entry.HasRuneId ? entry.RuneId : (int?) null, entry.ApplyRuneResultsList);

            if (unit != null)
            {
                UnitEquipmentContainer container = unit.GetEquipmentContainer();
                container.RemoveEquipment(container.GetEquipment(equipment.GetEquipmentType()), 1);
                container.AddEquipment(newEntry, 1);
                return null;
            }

            Logger.Log("[STORAGE_OPERATION] replace equipment by extract gemstone");
            Game.Instance.Location.Storage.Remove(equipment.Index, 1);
            return Game.Instance.Location.Storage.AddAndCast(StoredItemFactory.CreateEquipmentCandidate(newEntry, 1));
        }
    }
}
