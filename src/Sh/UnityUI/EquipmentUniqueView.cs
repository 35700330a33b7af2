/*
 * Drives the unique and enhanced marker block of an equipment view. Init shows the root from
 * IsActualUnique. The other methods fill optional lines with a shared bullet prefix and localized
 * hints. EnableUniqueText reformats the current title and turns off the info button and its image.
 * After TryPrepareUnique, or a shop template for enhanced data, the hint therefore shows as a
 * description line rather than a tooltip. SetGemstonesRange shows or hides the gemstone slot range
 * line on its own.
 */
using Sh.Settings;
using Sh.Storage;
using Sh.UnityUI;
using Sh.UnityUI.GuiSystem;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	public class EquipmentUniqueView : MonoBehaviour
	{
		[SerializeField]
		private GameObject _root;
		[SerializeField]
		private GameObject _uniqueButtonImage;
		[SerializeField]
		private Text _uniqueText;
		[SerializeField]
		private Button _uniqueButton;
		[SerializeField]
		private GameObject _uniqueDescription;
		[SerializeField]
		private Text _uniqueLabel;
		[SerializeField]
		private GameObject _uniqueStatDescription;
		[SerializeField]
		private Text _uniqueStatLabel;
		[SerializeField]
		private GameObject _gemstonesRangeDescription;
		[SerializeField]
		private Text _gemstonesRangeLabel;
		private const string _descriptionFormat = "<color=#EEF140FF>*</color>  {0}";

		public void Init(EquipmentDataProvider data)
		{
			_root.SetActive(data.IsActualUnique);
		}

		public void OverrideUniqueText(string localizedText)
		{
			_root.SetActive(true);
			_uniqueText.text = EquipmentRestrictionsHelper.FormatUniqueFromShop(localizedText);
		}

		public void PrepareUniqueRestrictions(int min, int max)
		{
			_uniqueStatDescription.SetActive(true);
			_uniqueStatLabel.text = $"<color=#EEF140FF>*</color>  {Localization.Get("LID.EquipmentInfo.Unique.Restrictions.Hint", StringUtils.FormatInt(min), StringUtils.FormatInt(max))}";
		}

		public void TryPrepareUnique(EquipmentDataProvider data)
		{
			if (!DataHelper.IsEquipmentUnique(data.ActualParameters))
			{
				return;
			}
			EnableUniqueText();
			_uniqueDescription.SetActive(true);
			_uniqueLabel.text = $"<color=#EEF140FF>*</color>  {Localization.Get("LID.EquipmentInfo.Unique.Hint")}";
		}

		private void EnableUniqueText()
		{
			// This wraps whatever the label holds right now, so the result depends on what the
			// prefab or OverrideUniqueText left there.
			_uniqueText.text = EquipmentRestrictionsHelper.FormatUniqueFromShop(_uniqueText.text);
			_uniqueButtonImage.SetActive(value: false);
			_uniqueButton.interactable = false;
		}

		public void PrepareForShopEquipmentTemplate(EquipmentDataProvider data, string localization)
		{
			// Enhanced data forces the root on and uses the enhanced hint in place of the given
			// key. Otherwise the given key is used and the root keeps its state. The description
			// line is shown in both cases.
			if (data.IsEnhanced)
			{
				_root.SetActive(value: true);
				EnableUniqueText();
				_uniqueLabel.text = $"<color=#EEF140FF>*</color>  {Localization.Get("LID.EquipmentInfo.Enhanced.Hint")}";
			}
			else
			{
				_uniqueLabel.text = $"<color=#EEF140FF>*</color>  {Localization.Get(localization)}";
			}
			_uniqueDescription.SetActive(true);
		}

		public void SetGemstonesRange(IntRange gemstones)
		{
			// Null means no range to show, so the line is hidden rather than left with old text.
			if (gemstones == null)
			{
				_gemstonesRangeDescription.SetActive(value: false);
				return;
			}
			_gemstonesRangeDescription.SetActive(value: true);
			_gemstonesRangeLabel.text = DataHelperGemstones.GetFormattedGemstoneSlotsRange(gemstones);
		}

		public void ClickHandler()
		{
			// The tooltip opens under the nearest GuiBase parent, anchored at the info button
			// image, with the unique hint text.
			Main.Instance.GuiManager.ShowTooltip<SimpleTooltip>(GetComponentInParent<GuiBase>(), _uniqueButtonImage.transform.position).Init(Localization.Get("LID.EquipmentInfo.Unique.Hint"), SimpleTooltip.ArrowPointing.Left, SimpleTooltip.Background.Transparent);
		}
	}
}
