/*
 * Displays a chest as a reward slot with its icon, a rarity background and an "x" count badge;
 * Init must run before clicks or quest-state changes, which reuse the stored chest.
 */
using Sh.Quests;
using Sh.Settings;
using Sh.UnityUI.Dialogs.Components.Rewards;
using Sh.UnityUI.GuiSystem;
using Sh.Utils;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI {

	public class ChestRewardSlot : BaseRewardSlot
	{
		[SerializeField] private Image _icon;

		private Chest _chest;

		public void Init(Chest chest, int count)
		{
			_chest		  = chest;
			_icon.sprite     = chest.GetIcon();
			_icon.preserveAspect = true;
			InitRarity();

			// The formatter ignores its argument and formats the captured count, e.g. 3 gives
			// "x3".
			RefreshCounter(SlotCounterType.BottomRightGolden, count, i => "x" + StringUtils.FormatInt(count));
		}

		protected override void HandleClick()
		{
			// Clicks do nothing while no game instance exists.
			if (Game.Instance == null)
				return;

			ChestContentInfoDialog chestInfoDialog = Main.Instance.GuiManager.ShowDialog<ChestContentInfoDialog>();
			chestInfoDialog.InitChestInfo(_chest);
		}

		private void InitRarity()
		{
			GenerateBackground(SlotColorType.Reward, _chest.Rarity);
		}

		protected override void VisualizeQuestState(RewardCollectState state)
		{
			GenerateBackground(state, _chest.Rarity);
		}

		protected override Rarity? RewardRarity => _chest.Rarity;

		/// <summary>
		/// Empty on purpose, so name visibility requests are ignored.
		/// </summary>
		public override void SetNameVisible(bool visible)
		{
		}
	}
}
