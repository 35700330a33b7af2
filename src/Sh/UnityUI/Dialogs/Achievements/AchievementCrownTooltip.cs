/*
 * Fills a crown tooltip with a level's description and its diamond reward, and can flip the
 * tooltip vertically.
 */
using JetBrains.Annotations;
using Sh.ServerInteraction;
using Sh.Settings;
using static Sh.Settings.Achievement.Types;
using Sh.Utils.Log;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Achievements
{
	public class AchievementCrownTooltip : BaseTooltip
	{
		[SerializeField]
		private Text _description;

		[SerializeField]
		private PriceView _rewardView;

		public void Init(LevelInfo levelInfo)
		{
			_description.text = Localization.Get(levelInfo.Description);
			// Rewards that are not resources are logged and skipped. Only DIAMOND values reach the
			// single reward view, so if there are several diamond values the last one wins.
			foreach (global::Sh.Settings.Reward rewards in levelInfo.RewardsList)
			{
				if (rewards.Type != global::Sh.Settings.Reward.Types.Type.RESOURCES_REWARD)
				{
					global::Sh.Utils.Log.Logger.ErrorFormat("reward {0} is not resource!", new object[1] { rewards.Type });
					continue;
				}
				ResourcesReward extension = rewards.GetExtension(ResourcesReward.Ext);
				foreach (global::Sh.Settings.Resources.Types.ResourceValue values in extension.Resources.ValuesList)
				{
					if (values.Type == ResourceType.DIAMOND)
					{
						_rewardView.Init(values.Type, values.Value, false, true, true);
					}
				}
			}
		}

		public void Flip()
		{
			FlipVertical();
			// Detaching and reattaching appends each child last, so the reward view ends up ahead
			// of the description after the flip.
			_description.transform.SetParent(null);
			_rewardView.transform.SetParent(null);
			_rewardView.transform.SetParent(Content);
			_description.transform.SetParent(Content);
		}
	}
}
