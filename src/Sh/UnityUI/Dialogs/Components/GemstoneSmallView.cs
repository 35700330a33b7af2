/*
 * Shows one gemstone as an icon tinted with its rarity colour, a gloss overlay and the stat icon
 * of its first level. Clicks are forwarded to the callback given to Init.
 */
using System;
using Sh.Settings;
using Sh.Utils;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Components
{
	public class GemstoneSmallView : MonoBehaviour
	{
		[SerializeField] private Image _gemstoneIcon;
		[SerializeField] private Image _gemstoneBlickIcon;
		[SerializeField] private Image _gemstoneStatIcon;

		private Action _onClick;

		public void Init(Gemstone gemstone, Action onClick)
		{
			_onClick = onClick;
			_gemstoneIcon.sprite = Main.Instance.ResourcesManager.Icons.Get(gemstone.Icon);
			_gemstoneIcon.color = RarityColors.Gemstone[gemstone.Rarity];
			_gemstoneBlickIcon.gameObject.SetActive(true);
			_gemstoneBlickIcon.sprite = Main.Instance.ResourcesManager.Icons.Get(gemstone.IconBlick);
			_gemstoneStatIcon.gameObject.SetActive(true);
			// The stat icon comes from the first level's parameter, so the gemstone needs at least
			// one level.
			_gemstoneStatIcon.sprite = Main.Instance.SpriteStorages.StatIcons.GetSprite(
				DataHelperGemstones.GetStatIcon(gemstone.LevelsList[0].Parameter));
		}

		public void OnClick()
		{
			// A click before Init, or with a null callback, does nothing.
			if (_onClick != null)
			{
				_onClick();
			}
		}
	}
}
