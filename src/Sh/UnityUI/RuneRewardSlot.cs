/*
 * Shows a rune reward. It looks up the rune by id, uses the icon of the rune's group and the
 * rune's rarity for the slot, and opens the rune info dialog on click.
 */
using Sh.Data;
using Sh.Settings;
using Sh.UnityUI.GuiSystem;
using Sh.Utils;
using UnityEngine.UI;
using UnityEngine;

namespace Sh.UnityUI
{
	public class RuneRewardSlot : BaseRewardSlot
	{
		[SerializeField]
		private Image _icon;

		[SerializeField]
		private RectTransform _counterContainer;

		[SerializeField]
		private Text _counterValue;

		private Rune _rune;

		public void Init(int runeId, int count)
		{
			_rune = DataHelper.Runes.GetRune(runeId);
            _icon.sprite = Main.Instance.ResourcesManager.Icons.Get(_rune.GetGroup().Icon);


            // The count text is always written, but it is visible only for counts above one.
            _counterContainer.gameObject.SetActive(count > 1);
			_counterValue.text = StringUtils.FormatInt(count);

			GenerateBackground(SlotColorType.Reward, _rune.Rarity);
		}
		
		protected override void HandleClick()
		{
			RuneInfoDialog runeInfoDialog = Main.Instance.GuiManager.ShowDialog<RuneInfoDialog>();
			runeInfoDialog.Init(_rune);
		}
		
		public override void SetNameVisible(bool visible) { }
	}
}
