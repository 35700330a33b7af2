/*
 * Renders one gemstone inside a draggable item. Init stores the GemstoneData, and RefreshView
 * pulls level, icons, rarity color, experience progress, selection and stat value from it. When
 * the data asks to render transparent, parts of the view are dimmed through canvas group alphas.
 * The other public methods adjust a view that is already initialized, and OnBeginDrag prepares the
 * dragged copy so it shows only the gem itself.
 */
using System.Runtime.CompilerServices;
using Sh.Settings;
using Sh.UnityUI.Dialogs.Components;
using Sh.UnityUI.ProgressBars;
using Sh.Utils;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Gemstones
{
	public class GemstoneView : GemDragItemView
	{
		#region Unity inspector fields

		[SerializeField] private CanvasGroup _mainCanvasGroup;
		[SerializeField] private CanvasGroup _levelCanvasGroup;
		[SerializeField] private CanvasGroup _statValueCanvasGroup;
		[SerializeField] private CanvasGroup _iconCanvasGroup;
		
		[SerializeField] private Text _levelText;
		[SerializeField] private Text _maxText;
		
		[SerializeField] private Image _background;
		[SerializeField] private Image _light;
		[SerializeField] private Image _gemstoneIcon;
		[SerializeField] private Image _gemstoneBlickIcon;
		[SerializeField] private Image _gemstoneStatIcon;
		[SerializeField] private Image _gemstoneSelectedIcon;
		
		[SerializeField] private BaseProgressBar _progressBar;
		[SerializeField] private GameObject _levelBar;
		
		[SerializeField] private GameObject _statView;
		[SerializeField] private Text _statValue;

		[SerializeField] private GameObject _statViewDefaultBackground;
		[SerializeField] private GameObject _statViewEmptySlotBackground;

		[SerializeField] private Image _outline;

		#endregion


		/// <summary>
		/// Reset to the gemstone-factory look on every refresh. SetReceivedBackground builds on it,
		/// so it must run after Init.
		/// </summary>
		private SlotVisualOptions _options;
		public GemstoneData GemstoneData { get; private set; }

		internal override void Init(GemDragItemData data)
		{
			base.Init(data);
			// The cast yields null for any other data type, and RefreshView reads GemstoneData
			// throughout.
			GemstoneData = data as GemstoneData;
			
			RefreshView();
		}

		private void RefreshView()
		{
			// Called before any flag is read, so every check below sees the data after this
			// refresh.
			GemstoneData.RefreshBeforeRender();
			var shouldRenderTransparent = GemstoneData.ShouldRenderTransparent();

			_light.gameObject.SetActive(!shouldRenderTransparent);
			
			_outline.gameObject.SetActive(GemstoneData.ShouldShowOutlineAndLevelValue);
			_maxText.gameObject.SetActive(GemstoneData.IsOnMaxExperienceForMaxLevel());
			
			_levelText.text = StringUtils.FormatInt(GemstoneData.Gemstone.Level.Level);
			_gemstoneIcon.sprite = Main.Instance.ResourcesManager.Icons.Get(GemstoneData.Gemstone.Description.Icon);
			_gemstoneIcon.color = RarityColors.Gemstone[GemstoneData.Gemstone.GetRarity()];
			_gemstoneBlickIcon.sprite = Main.Instance.ResourcesManager.Icons.Get(GemstoneData.Gemstone.Description.IconBlick);
			_gemstoneStatIcon.sprite = Main.Instance.SpriteStorages.StatIcons.GetSprite(GemstoneData.Gemstone.GetStatIcon());

			_options = SlotVisualOptions.GemstoneFactory;
			SlotBackgroundDecorator.Decorate(new SlotDecorateElements(_background), _options, GemstoneData.Gemstone.GetRarity());

			DataHelperGemstones.GemstoneExperienceForRender experience = GemstoneData.GetExperienceForRender();
			_progressBar.SetProgress(experience.CurrentLevelExperienceLimit, experience.CurrentExperience);

			// The selection icon and stat view may be left unassigned, so both are null-checked.
			// When the stat view is shown, the level bar is hidden in its place.
			if (_gemstoneSelectedIcon != null)
			{
				_gemstoneSelectedIcon.gameObject.SetActive(GemstoneData.IsSelected());
			}

			if (_statView != null)
			{
				_statView.SetActive(GemstoneData.NeedShowStatView);

				if (GemstoneData.NeedShowStatView)
				{
					_levelBar.SetActive(false);
					_statValue.text = StringUtils.FormatInt(GemstoneData.Gemstone.GetStatParametrValue());
				}
			}

			// Transparent gems get InactiveStateAlpha on body, stat value and icon. The level
			// group stays fully opaque when the outline and level value are to be shown. For
			// example, a transparent gem with ShouldShowOutlineAndLevelValue still shows its level
			// at alpha 1.
			_mainCanvasGroup.alpha = shouldRenderTransparent ? InactiveStateAlpha : 1f;
			_statValueCanvasGroup.alpha = shouldRenderTransparent ? InactiveStateAlpha : 1f;
			_iconCanvasGroup.alpha = shouldRenderTransparent ? InactiveStateAlpha : 1f;
			_levelCanvasGroup.alpha = GemstoneData.ShouldShowOutlineAndLevelValue || !shouldRenderTransparent ? 1f : InactiveStateAlpha;
		} 
		
		/// <summary>
		/// Switches the stat view to its empty-slot background and hides the slot background and
		/// light. A later RefreshView turns back on only the light, and only when the gem is not
		/// transparent.
		/// </summary>
		public void HideBackground()
		{
			_background.gameObject.SetActive(false);
			_light.gameObject.SetActive(false);
			_statViewDefaultBackground.SetActive(false);
			_statViewEmptySlotBackground.SetActive(true);
		}

		public void HideLevelBarAndSelectionIcon()
		{
			_levelBar.SetActive(false);
			_gemstoneSelectedIcon.gameObject.SetActive(false);
		}

		internal override GemDragItem.GemDragItemType Type()
		{
			return GemDragItem.GemDragItemType.Gemstone;
		}

		internal override bool IsDraggable()
		{
			return GemstoneData.IsDraggable();
		}

		/// <summary>
		/// Works on the dragged copy, not on this view: it hides the copy's level bar, selection
		/// icon and stat view and hands it this view's Data.
		/// </summary>
		internal override void OnBeginDrag(GemDragItem dragItem)
		{
			base.OnBeginDrag(dragItem);
			dragItem.GemstoneView.HideLevelBarAndSelectionIcon();
			dragItem.GemstoneView._statView.SetActive(false);
			dragItem.GemstoneView.Data = Data;
		}

		/// <summary>
		/// Redecorates the background as a non-convex embossed slot for the gem's rarity. These
		/// settings stay in _options until the next RefreshView resets them.
		/// </summary>
		public void SetReceivedBackground(bool addEmbossBorder) 
		{
			_options = _options
				.SetBackResource(SlotBackResource.NonConvex)
				.SetFlag(SlotFlags.WITH_EMBOSS, true);
			
			SlotBackgroundDecorator.Decorate(new SlotDecorateElements(_background), _options, GemstoneData.Gemstone.GetRarity());
		}
	}
}
