/*
 * A category tab for the collections dialog that takes its identifier, icon and object name from a
 * CategoryTabSettings entry, switches between a larger highlighted look when active and a smaller
 * plain look when inactive, and shows a count badge.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	public class CollectionCategoryTab : PageControlTab
	{
		[SerializeField] private Color32 _activeTabColor;
		[SerializeField] private Image _gradient;
		[SerializeField] private GameObject _counterGameObject;
		[SerializeField] private Text _counterText;

		private CollectionsDialogCategoriesPageControl.CategoryTabSettings _settings;

		public void SetSettings(CollectionsDialogCategoriesPageControl.CategoryTabSettings tab)
		{
			_settings = tab;

			SetIdentifierData(_settings.Type);

			icon.sprite = _settings.Icon;
			icon.preserveAspect = true;

			// The object name comes from the settings type, so a Quests tab is named
			// "CollectionPageQuests".
			name = tab.GetTutorialName();
		}

		public override void Activate()
		{
			base.Activate();

			_gradient.gameObject.SetActive(true);
			_gradient.color = _activeTabColor;

			text.fontSize = 51;
			text.resizeTextMaxSize = 51;
			
			Icon.rectTransform.sizeDelta = new Vector2(139, 113);

		}

		public override void Deactivate()
		{
			base.Deactivate();

			_gradient.gameObject.SetActive(false);

			text.resizeTextMaxSize = 48;
			text.fontSize = 48;
			
			Icon.rectTransform.sizeDelta = new Vector2(100, 101);
		}

		public void SetCounter(int count)
		{
			// Zero or negative counts hide the badge rather than showing a number.
			if (count <= 0)
			{
				_counterGameObject.SetActive(false);
				return;
			}

			_counterText.text = StringUtils.FormatInt(count);

			_counterGameObject.SetActive(true);
		}
	}
}
