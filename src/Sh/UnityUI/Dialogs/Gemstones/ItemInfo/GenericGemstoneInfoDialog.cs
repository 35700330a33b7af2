/*
 * Shows a generic gemstone of a given rarity: fixed localized texts, a rarity-coloured slot and
 * one stat row for each parameter that DataHelper.Gemstones returns for that rarity.
 */
#region

using Sh.Settings;
using Sh.UnityUI.Dialogs.Gemstones.UpgradeEquipment;
using Sh.Utils;
using UnityEngine;
using UnityEngine.UI;

#endregion

namespace Sh.UnityUI.Dialogs.Gemstones.ItemInfo
{
	public class GenericGemstoneInfoDialog : BaseDialog
	{
		[SerializeField]
		private Text _nameLabel;

		[SerializeField]
		private Image _slotBackground;

		[SerializeField]
		private Text _shortDescriptionLabel;

		[SerializeField]
		private Text _containsLabel;

		[SerializeField]
		private RectTransform _parametersHolder;

		[SerializeField]
		private SimpleStatView _parameterView;

		public void Init(Rarity rarity)
		{
			_nameLabel.text = Localization.Get("LID.GenericGemstone.Header");
			_shortDescriptionLabel.text = Localization.Get("LID.GenericGemstone.Description");
			_containsLabel.text = Localization.Get("LID.GenericGemstone.Contains");
			_slotBackground.color = RarityColors.RewardSlot[rarity];

			var parameters = DataHelper.Gemstones.GetAllParameters(rarity);
			// Each parameter adds a new SimpleStatView under _parametersHolder, built from the
			// parameter's stat icon sprite and its localized stat name.
			foreach (var parameter in parameters)
			{
				var parameterView = Instantiate(_parameterView, _parametersHolder, false);

				var statIcon = DataHelperGemstones.GetStatIcon(parameter);
				var iconSprite = Main.Instance.SpriteStorages.StatIcons.GetSprite(statIcon);

				var parameterName = Localization.Get(DataHelperGemstones.GetStatName(parameter));

				parameterView.Init(iconSprite, parameterName);
			}
		}
	}
}
