/*
 * Adapts an animal reward to the shared IRewardHelper queries used by reward UI: display name,
 * info popup, small icon, chest list entry and slot builders. Most of these queries read the
 * AnimalReward extension from the reward and resolve its AnimalId through DataHelper.Animals. Each
 * of them therefore needs a reward that carries that extension and an id the data knows, since
 * neither lookup is null-checked here. Resource and clan-order queries return fixed values.
 */
using System.Collections.Generic;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI;
using Sh.UnityUI.GuiSystem;
using Sh.UI.Helpers;
using Sh.Utils.Log;

namespace Sh.Rewards.Helpers
{
    public class AnimalRewardHelper : IRewardHelper
    {
        public UnityUI.BaseDialog TryShowInfoDialog(Reward reward, ShowRewardDialogContext context)
        {
            // Shows a plain message naming the animal instead of opening a dialog, so the method
            // returns null and callers get nothing to decorate; the context is not consulted.
            var animalReward = reward.GetExtension<AnimalReward>(AnimalReward.Ext);
            var animalData = DataHelper.Animals.GetById(animalReward.AnimalId);
            Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.AnimalReward.WasGiven", Localization.Get(animalData.Name)));
            return null;
        }

        public string GetName(Reward reward, bool full)
        {
            var animalReward = reward.GetExtension<AnimalReward>(AnimalReward.Ext);
            var animalData = DataHelper.Animals.GetById(animalReward.AnimalId);
            return Localization.Get(animalData.Name);
        }

        public bool ContainsResources(Reward reward, ResourceType resourceType, bool parseChests)
        {
            return false;
        }

        public void AddChestRewardsToList(Reward reward, IList<BaseChestReward> outList)
        {
            outList.Add(new AnimalChestReward(reward));
        }

        public int GetClanResourceRewardsOrder(Reward reward)
        {
            // Logs an error and returns 20000, the same fallback the other helpers return when a
            // reward type has no clan order.
            Logger.ErrorFormat("ClanResourceRewardElement.CalculateRarity unexpected reward type {0}", reward.Type);
            return 20000;
        }

        public bool ShouldBeRenderedInBigAdminMessage()
        {
            return true;
        }

        public SpriteWithScale GetSmallIcon(Reward reward)
        {
            var animalReward = reward.GetExtension<AnimalReward>(AnimalReward.Ext);
            var animalData = DataHelper.Animals.GetById(animalReward.AnimalId);
            // The icon key is the animal's IconReward field, looked up in the animal icon sprite
            // storage and returned at default scale.
            var sprite = Main.Instance.SpriteStorages.AnimalIcons.GetSprite(animalData.IconReward);
            return SpriteWithScale.ForDefaultScale(sprite);
        }

        public List<IRewardSlotBuilder> CreateSlotBuilders(Reward reward)
        {
            return new List<IRewardSlotBuilder> { new AnimalRewardSlotBuilder(reward) };
        }

        public string GetOptionalLocalizationParameter(Reward reward)
        {
            return string.Empty;
        }
    }
}
