/*
 * Shows a dialog for a random equipment reward. Awake sets a localized title and hides the fighter
 * stat row. Init applies the rarity colours and a description; when the custom localization key is
 * null or empty, a default key is used instead. SetFighterRange is the only place the stat row is
 * shown again.
 */
using Sh.Rewards.AdditionalViews;
using Sh.Settings;
using Sh.Utils;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs
{
	public class RandomEquipmentRewardInfoDialog : BaseDialog, IRandomEquipmentRewardDescriptionView
	{
		[SerializeField]
		private Text _titleLabel;

		[SerializeField]
		private Image _slotBack;

		[SerializeField]
		private Image _glowImage;

		[SerializeField]
		private Image _outfitImage;

		[SerializeField]
		private Image _rarityTape;

		[SerializeField]
		private Text _rarityLabel;

		[SerializeField]
		private Text _descriptionLabel;

		[SerializeField]
		private Text _fighterStatRange;

		[SerializeField]
		private GameObject _fighterStatHolder;

		protected void Awake()
		{
			SetTitle(Localization.Get("LID.RandomEquipmentRewardDialog.Title"));
			_fighterStatHolder.SetActive(false);
		}

		public void Init(Rarity rarity, string customLocalizationLid)
		{
			SetRarity(rarity);
			SetDescription(string.IsNullOrEmpty(customLocalizationLid) ? Localization.Get("LID.RandomEquipmentRewardDialog.Description") : Localization.Get(customLocalizationLid));
		}

		public void SetTitle(string localizedText)
		{
			_titleLabel.text = localizedText;
		}

		public void SetRarity(Rarity rarity)
		{
			// Most parts share the inventory rarity colour, while the glow takes the separate
			// slot-flash colour for the same rarity.
			Color color = RarityColors.InventoryItem[rarity];
			_slotBack.color = color;
			_glowImage.color = RarityColors.SlotFlash[rarity];
			_outfitImage.color = color;
			_rarityTape.color = color;
			_rarityLabel.text = ChestRewardEquipment.GetLocalizedEquipmentDescription(rarity);
		}

		public void SetDescription(string description)
		{
			_descriptionLabel.text = description;
		}

		public void SetFighterRange(int minValue, int maxValue)
		{
			_fighterStatHolder.SetActive(true);
			// Equal bounds give one formatted number, for example 5 and 5 gives "5"; otherwise the
			// raw values are joined, for example 3 and 7 gives "3-7".
			_fighterStatRange.text = ((minValue == maxValue) ? StringUtils.FormatInt(minValue) : $"{minValue}-{maxValue}");
		}
	}
}
