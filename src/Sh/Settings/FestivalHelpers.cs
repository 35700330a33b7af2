/*
 * Adds two helpers to the Festival settings message. One shows a festival's restriction
 * descriptions in a message box, and the other collects rewards only from festivals that are
 * active in the session.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Sh.Restrictions;
using Sh.Utils.Log;
using System.Text;
using Sh.UnityUI.GuiSystem;
namespace Sh.Settings
{
    public partial class Festival
    {
        /// <summary>
        /// Отображает информацию о фестивальных ограничениях.
        /// </summary>
        public static void ShowRestrictionedText(int festivalId)
        {
            var festival = DataHelper.Festivals.GetFestival(festivalId);
            // An unknown festival id is logged and nothing is shown.
            if (festival == null)
            {
                Logger.Error("Festival.ShowRestrictionedText no festival found");
                return;
            }

            var description = new RestrictionsCollection(festival.RestrictionsList);
            var allDescriptions = description.GetAllDescriptions();
            // A festival whose restrictions give no descriptions is logged, and no empty message
            // is shown.
            if (allDescriptions.Count == 0)
            {
                Logger.Error("Festival.ShowRestrictionedText no descriptions");
                return;
            }

            // Each description is followed by a line break, so three descriptions give three lines
            // and a trailing newline.
            var result = new StringBuilder();
            foreach (var restrictionText in allDescriptions)
            {
                result.Append(restrictionText);
                result.AppendLine();
            }

            Main.Instance.GuiManager.ShowMessage(result.ToString());
        }

        public static void AddFestivalRewardsToListIfNeeded(
            List<Reward> targetRewards,
            ReadOnlyCollection<ServerInteraction.FestivalRewards> festivalRewardsList)
        {
            // Appends to targetRewards in place and skips entries whose festival is not active; a
            // festival listed twice adds its rewards twice.
            foreach (var festivalReward in festivalRewardsList)
            {
                if (!Main.Instance.Session.Festival.HasActiveFestival(festivalReward.FestivalId))
                    continue;
                targetRewards.AddRange(festivalReward.RewardsList);
            }
        }
    }
}
