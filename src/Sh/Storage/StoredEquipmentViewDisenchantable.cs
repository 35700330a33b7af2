/*
 * Adapts a stored equipment view stack to the disenchant flow with no rewards, no diamond cost and
 * no reward slot. Disenchanting only sends the request to the server and removes the views from
 * local storage.
 */
using System.Collections.Generic;
using System.Linq;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI;
using Sh.UnityUI.Craft;
using Sh.Utils;
using Log = Sh.Utils.Log;

namespace Sh.Storage
{
    public class StoredEquipmentViewDisenchantable : IDisenchantableItem
    {
        private readonly StoredEquipmentView _equipmentView;

        public StoredEquipmentViewDisenchantable(StoredEquipmentView view)
        {
            _equipmentView = view;
        }

        public bool ValidateCanDisenchant()
        {
            // Unlike equipment, no disenchant settings are required; the item must be in the
            // current storage, non-empty, changeable and at a valid index.
            return Game.Instance.Location.Storage.Contains(_equipmentView)
                   && GetMaxCount() > 0
                   && _equipmentView.CanChangeStoredItem
                   && _equipmentView.Index != StoredItemIndex.Invalid;
        }

        public IEnumerable<Reward> GetDisenchantRewardsForRender()
        {
            // An empty sequence, so the dialog lists no rewards.
            yield break;
        }

        public bool IsSameItem(StoredItem storedItem)
        {
            return _equipmentView.Equals(storedItem);
        }

        public string GetDebugDescription()
        {
            return $"StoredEquipmentView id = {_equipmentView.GetItemId()} index = {_equipmentView.Index}";
        }

        public int GetMaxCount()
        {
            return _equipmentView.Count;
        }

        public string GetDisenchantLocalizedQuestion(int count)
        {
            // The view name is wrapped in fixed color markup rather than a rarity color.
            return Localization.Get(
                "LID.Craft.Disenchant.EquipmentView.Question.$1",
                $"<color=#00BBCAFF>{_equipmentView.GetName()}</color>");
        }

        public string GetDisenchantBottomText()
        {
            return null;
        }

        public int GetDisenchantPriceInDiamonds(int count)
        {
            return 0;
        }

        public void PerformDisenchant(int count)
        {
            CraftCommands.SendDisenchant(
                (int) _equipmentView.Index,
                count,
                new DisenchantRequest.Types.EquipmentViewWrapper(_equipmentView.GetItemId()));

            Log.Logger.LogFormat("[STORAGE_OPERATION] REMOVE equipmentView Disenchant {0}", GetDebugDescription());
            // Removes the views locally after sending the request; no rewards are granted on the
            // client.
            Game.Instance.Location.Storage.Remove(_equipmentView.Index, count);
        }

        public BaseRewardSlot CreateFirstDisenchantRewardSlot()
        {
            // Null because there is no reward to show.
            return null;
        }
    }
}
