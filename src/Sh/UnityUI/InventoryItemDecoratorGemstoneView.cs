/*
 * Fills a gemstone slot decorator from the gemstone passed to SetStoredGemstone. It sets the level
 * number, an icon tinted by rarity, the highlight icon, the stat icon and the experience progress
 * bar. It also shows the max label once the gemstone's experience reaches the last level's limit.
 * The gemstone is stored so that the IsFullExperience check can read it.
 */
using System.Linq;
using Sh.ResourceLoading.Icons;
using Sh.Storage;
using Sh.UnityUI.ProgressBars;
using Sh.Utils;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	public class InventoryItemDecoratorGemstoneView : BaseInventoryItemDecorator
	{
		[SerializeField] private Text _levelText;
		[SerializeField] private Text _maxText;
		[SerializeField] private Image _gemstoneIcon;
		[SerializeField] private Image _gemstoneBlickIcon;
		[SerializeField] private Image _gemstoneStatIcon;
		[SerializeField] private BaseProgressBar _progressBar;
		

		private StoredGemstone _storedGemstone;

		public void SetStoredGemstone(StoredGemstone storedGemstone)
		{
			_storedGemstone = storedGemstone;
			
			// This line must stay after the assignment above, because IsFullExperience reads
			// _storedGemstone.
			_maxText.gameObject.SetActive(IsFullExperience);
			
			_levelText.text = StringUtils.FormatInt(_storedGemstone.Level.Level);
			_gemstoneIcon.sprite = Main.Instance.ResourcesManager.Icons.Get(_storedGemstone.Description.Icon);
			_gemstoneIcon.color = RarityColors.Gemstone[_storedGemstone.GetRarity()];
			_gemstoneBlickIcon.sprite = Main.Instance.ResourcesManager.Icons.Get(_storedGemstone.Description.IconBlick);
			_gemstoneStatIcon.sprite =
				Main.Instance.SpriteStorages.StatIcons.GetSprite(_storedGemstone.GetStatIcon());
			var experience = _storedGemstone.GetExperienceForRender();
			_progressBar.SetProgress(experience.CurrentLevelExperienceLimit, experience.CurrentExperience);
		}

		/// <summary>
		/// Compares the raw entry experience with the final level's limit. For example, with a
		/// limit of 500, an experience of 500 or more counts as full. Last() throws if LevelsList
		/// is empty.
		/// </summary>
		private bool IsFullExperience =>
			_storedGemstone.Description.LevelsList.Last().ExperienceLimit <= _storedGemstone.Entry.Experience;
	}
}
