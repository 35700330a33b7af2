/*
 * Dialog showing the details of one battle modifier while the user pages through a set of them.
 * The caller fills the title, icon, texts and handlers through the setters. SetModifiers then
 * draws one preview marker per modifier and highlights the one whose id matches the modifier being
 * shown. The previous, next and select buttons are wired once in Awake and call whatever handlers
 * were stored last, so clicks are ignored while no handler is set. CurrentView hands the dialog
 * itself back as the view to fill.
 */
using System;
using System.Collections.Generic;
using Sh.ResourceLoading.Icons;
using Sh.Coop.BattleMap.Points;
using Sh.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Coop.BattleMap
{
	public class CoopChooseModifierInfoDialog : BaseDialog, ICoopChooseModifierInfoView, ICoopChooseModifierInfoViewHolder
	{
		[SerializeField] private Text _titleLabel;
		[SerializeField] private Text _shortDescriptionLabel;
		[SerializeField] private Image _modifierImage;
		[SerializeField] private GameObject _modifierImageThrobber;
		[SerializeField] private Text _descriptionLabel;
		[SerializeField] private Button _selectButton;
		[SerializeField] private Text _selectButtonLabel;
		[SerializeField] private Text _infoLabel;
		[SerializeField] private Button _previousButton;
		[SerializeField] private Button _nextButton;
		[SerializeField] private RectTransform _modifiersPreviewHolder;
		[SerializeField] private CoopChooseModifierInfoPreview _previewPrefab;

		private Action _selectButtonClickHandler;
		private Action _previousButtonClickHandler;
		private Action _nextButtonClickHandler;
		private readonly List<CoopChooseModifierInfoPreview> _modifierViews = new List<CoopChooseModifierInfoPreview>();


		protected void Awake()
		{
			// In the starting state the icon stays hidden behind the throbber until SetIcon's load
			// callback runs, and the select button shows until SetAdditionalInfo says otherwise.
			_modifierImage.enabled = false;
			_modifierImageThrobber.SetActive(true);
			_selectButton.gameObject.SetActive(true);
			_infoLabel.gameObject.SetActive(false);

			_previousButton.onClick.AddListener(() =>
			{
				if (_previousButtonClickHandler != null)
				{
					_previousButtonClickHandler();
				}
			});
			_nextButton.onClick.AddListener(() =>
			{
				if (_nextButtonClickHandler != null)
				{
					_nextButtonClickHandler();
				}
			});
			_selectButton.onClick.AddListener(() =>
			{
				if (_selectButtonClickHandler != null)
				{
					_selectButtonClickHandler();
				}
			});
		}

		public void SetName(string text)
		{
			_titleLabel.text = text;
		}

		public void SetIcon(string iconName)
		{
			RawIconLoader.Load(_modifierImage, iconName, () =>
			{
				_modifierImage.enabled = true;
				_modifierImageThrobber.SetActive(false);
			});
		}

		public void SetShortDescription(string text)
		{
			_shortDescriptionLabel.text = text;
		}

		public void SetDescription(string text)
		{
			_descriptionLabel.text = text;
		}

		public void SetSelectModifierHandler(string text, Action clickHandler)
		{
			_selectButtonLabel.text = text;
			_selectButtonClickHandler = clickHandler;
		}

		public void SetAdditionalInfo(string text)
		{
			_infoLabel.text = text;
			// Any non-empty info text takes the place of the select button; null or empty text
			// brings the button back.
			bool hasInfo = !string.IsNullOrEmpty(text);
			_selectButton.gameObject.SetActive(!hasInfo);
			_infoLabel.gameObject.SetActive(hasInfo);
		}

		public ICoopChooseModifierInfoView CurrentView => this;

		public void SetNavigation(Action selectPreviousHandler, Action selectNextHandler)
		{
			_previousButtonClickHandler = selectPreviousHandler;
			_nextButtonClickHandler = selectNextHandler;
		}
		
		public void SetModifiers(ICoopBattleModifier modifier, IList<ICoopBattleModifier> allModifiers)
		{
			// Markers are rebuilt only when the count changes, so paging through the same list of,
			// say, four modifiers reuses the four markers and only moves the highlight.
			if (_modifierViews.Count != allModifiers.Count)
			{
				_modifiersPreviewHolder.DestroyChildren();
				_modifierViews.Clear();
				for (int i = 0; i < allModifiers.Count; i++)
				{
					CoopChooseModifierInfoPreview preview = Instantiate(_previewPrefab, _modifiersPreviewHolder, false);
					preview.gameObject.SetActive(true);
					_modifierViews.Add(preview);
				}
			}

			for (int i = 0; i < allModifiers.Count; i++)
			{
				ICoopBattleModifier temp = allModifiers[i];
				CoopChooseModifierInfoPreview preview = _modifierViews[i];
				preview.SetActive(temp.GetId() == modifier.GetId());
			}
		}

		public void Close()
		{
			// Unity's overloaded equality treats a destroyed component as null, so a late call on
			// a destroyed dialog is logged and ignored instead of reaching Hide.
			if (this == null)
			{
				Utils.Log.Logger.Error("CoopChooseModifierInfoDialog.Close already destroyed");
				return;
			}
			Hide(false);
		}
	}
}
