/*
 * Fills a reward slot for one gemstone. Init looks up the gemstone's description, sets its icon
 * and count badge, and then draws the background for its rarity. RewardRarity returns the rarity
 * that Init stored, so it reads the enum's default value until Init runs.
 */
using Sh.Settings;
using Sh.Utils;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	/// <summary>
	/// Slot for a concrete gemstone; the count badge shows only when more than one is given.
	/// </summary>
	public class GemstoneRewardSlot : BaseRewardSlot
	{
		[SerializeField]
		private Image _icon;

		[SerializeField]
		private RectTransform _counterContainer;

		[SerializeField]
		private Text _counterValue;

		private Rarity _rarity;

		public void Init(GemstoneEntry gemstone, int count)
		{
			var description = DataHelper.Gemstones.GetGemstone(gemstone.GemstoneId);
			_rarity = description.Rarity;
			_icon.sprite = Main.Instance.ResourcesManager.Icons.Get(description.Icon);
			_counterContainer.gameObject.SetActive(count > 1);
			_counterValue.text = StringUtils.FormatInt(count);

			GenerateBackground(SlotColorType.Reward, _rarity);
		}

		protected override Rarity? RewardRarity
		{
			get { return _rarity; }
		}

		public override void SetNameVisible(bool visible) { }
	}
}
