/*
 * Shows a spell reward. It reads the SpellReward extension, looks up the spell to get its icon,
 * shows a count when that count is above one, and opens the reward dialog on click. The slot's
 * button can be switched off without hiding the slot.
 */
using Sh.ServerInteraction;
using Sh.UnityUI.GuiSystem;
using UnityEngine;
using UnityEngine.UI;
using Sh.Settings;
using Sh.Rewards;
using Sh.Utils.Log;

namespace Sh.UnityUI
{
	public class SpellRewardSlot : BaseRewardSlot
	{
		[SerializeField]
		private Image _icon;

		[SerializeField]
		private RectTransform _reardCounts;

		[SerializeField]
		private Text _counterValue;
		
		private Reward _reward;

		public void Init(Reward reward)
		{
			_reward = reward;
			var rewardData = reward.GetExtension<SpellReward>(SpellReward.Ext);
			var spellData = DataHelper.Spells.GetSpellProvider(rewardData.SpellId);

			_icon.sprite = Main.Instance.ResourcesManager.Icons.Get(spellData.GetIcon());
			
			// The count text is always set, but it is visible only for counts above one.
			_reardCounts.gameObject.SetActive(rewardData.Count > 1);
			_counterValue.text = StringUtils.FormatInt(rewardData.Count);
		}

		protected override void HandleClick()
		{
			RewardsHelper.ShowForReward(_reward, ShowRewardDialogContext.CreateDefault());
		}

		public override void DisableButton()
		{
			// Searches this object and its children, including inactive ones. If no Button is
			// found the method does nothing; otherwise only the first one found is disabled.
			var button = GetComponentInChildren<Button>(true);
			if (button == null)
			{
				return;
			}
			button.enabled = false;
		}
		
		public override void SetNameVisible(bool visible) { }
	}
}
