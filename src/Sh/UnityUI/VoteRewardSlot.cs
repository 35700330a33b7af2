/*
 * Holds a reward and colours the slot with the resources colour type at the rarity the caller
 * passes in. Clicking opens the reward dialog for that reward, and SetNameVisible does nothing.
 */
using Sh.Rewards;
using Sh.Settings;
using Sh.UnityUI.GuiSystem;
using Sh.Utils;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	public class VoteRewardSlot : BaseRewardSlot
	{
		
		private Reward _reward;
		
		public void Init(Reward reward, Rarity rarity)
		{
			_reward = reward;
			
			GenerateBackground(SlotColorType.Resources, rarity);
		}
		
		public override void SetNameVisible(bool visible)
		{

		}
		protected override void HandleClick()
		{
			RewardsHelper.ShowForReward(_reward, ShowRewardDialogContext.CreateDefault());
		}
	}
}
