/*
 * Draws one hero slot from an IHeroSlotViewModel: icon, name, frame sprite, background colour,
 * desaturation, transparency, clickability, font size and size/offset. SetViewModel may be called
 * before Awake. Awake stores the default name colour, the font size and the layout size that later
 * settings are measured against, then sets _awaken. Refresh runs only after that point, either
 * from SetViewModel or from Awake. The view owns its view model: it disposes it when a new one is
 * set and when the object is destroyed. Frame sprites and background colours come from inspector
 * lookup arrays, and the first entry is used as a fallback.
 */
using System.Linq;
using Sh.Utils.Log;
using UnityEngine;
using UnityEngine.UI;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.UnityUI.Dialogs.Components.Slots.Hero
{
	public class HeroSlotView : MonoBehaviour
	{
		[SerializeField]
// ReSharper disable once InconsistentNaming
		private Image _emptyIcon;

		[SerializeField]
// ReSharper disable once InconsistentNaming
		private Image _normalIcon;

		[SerializeField]
// ReSharper disable once InconsistentNaming
		private Image _iconBackground;

		[SerializeField]
// ReSharper disable once InconsistentNaming
		private IconBackgroundTypeWithColor[] _iconBackgroundTypeToColor;

		[SerializeField]
// ReSharper disable once InconsistentNaming
		private Text _name;

		[SerializeField]
// ReSharper disable once InconsistentNaming
		private Image _frame;

		[SerializeField]
// ReSharper disable once InconsistentNaming
		private FrameTypeWithFrameSprite[] _frameTypeToSprite;

		[SerializeField]
// ReSharper disable once InconsistentNaming
		private float _transparentAlpha = .5f;

		[SerializeField]
// ReSharper disable once InconsistentNaming
		private Button _button;

		[SerializeField]
// ReSharper disable once InconsistentNaming
		private RectTransform _mainHolder;

		[SerializeField]
// ReSharper disable once InconsistentNaming
		private LayoutElement _layoutElement;

		/// <summary>
		/// Owned by this view; ReleaseViewModel disposes it before it is replaced and on destroy.
		/// </summary>
		private IHeroSlotViewModel _viewModel;

		/// <summary>
		/// Unscaled preferred size captured in Awake. SetGeometry always scales from this, so
		/// repeated calls do not compound.
		/// </summary>
		private Vector2 _originalLayoutSize;
		private Color _defaultNameColor;
		private int _defaultFontSize;
		/// <summary>
		/// Set at the end of Awake. Refresh must wait for it, because SetFontSize,
		/// SetHasWhiteNameColor and SetGeometry read the defaults captured there.
		/// </summary>
		private bool _awaken;

		protected void Awake()
		{
			_originalLayoutSize = new Vector2(_layoutElement.preferredWidth, _layoutElement.preferredHeight);
			_defaultNameColor = _name.color;
			_defaultFontSize = _name.fontSize;
			_awaken = true;

			// Applies a view model that was set before Awake ran.
			if (_viewModel != null)
			{
				Refresh();
			}
		}

		/// <summary>
		/// разрешено вызывать до Awake
		/// </summary>
		public void SetViewModel(IHeroSlotViewModel viewModel)
		{
			ReleaseViewModel();
			_viewModel = viewModel;

			if (_awaken)
			{
				Refresh();
			}
		}

		/// <summary>
		/// Requires a non-null _viewModel; both callers guarantee one.
		/// </summary>
		private void Refresh()
		{
			SetIconVisible(_viewModel.HasHeroIcon());
			SetNameVisible(_viewModel.IsNameVisible());
			SetName(_viewModel.GetName());
			SetFrameType(_viewModel.GetFrameType());
			SetIconDesaturated(_viewModel.IsIconDesaturated());
			SetIconBackgroundType(_viewModel.GetIconBackgroundType());
			SetTransparent(_viewModel.IsTransparent());
			SetClickable(_viewModel.IsClickable());
			SetGeometry(_viewModel.GetGeometryType());
			SetHasWhiteNameColor(_viewModel.HasWhiteNameColor());
			SetFontSize(_viewModel.GetFontSize());
		}

		private void SetFontSize(HeroSlotFontSize value)
		{
			int newFontSize;
			switch (value)
			{
				case HeroSlotFontSize.Default:
					newFontSize = _defaultFontSize;
					break;
				case HeroSlotFontSize.VeryLarge:
					newFontSize = 42;
					break;
				case HeroSlotFontSize.Large:
					newFontSize = 37;
					break;
				default:
					Logger.Error("HeroSlotView.SetFontSize unknown value");
					newFontSize = _defaultFontSize;
					break;
			}

			_name.fontSize = newFontSize;
			// Setting the best-fit maximum to the same value stops best-fit sizing from growing
			// the text past the chosen size.
			_name.resizeTextMaxSize = newFontSize;
		}

		protected void OnDestroy()
		{
			ReleaseViewModel();
		}

		private void ReleaseViewModel()
		{
			if (_viewModel == null)
			{
				return;
			}
			_viewModel.Dispose();
			_viewModel = null;
		}

		private void SetIconVisible(bool value)
		{
			_emptyIcon.gameObject.SetActive(!value);
			_normalIcon.gameObject.SetActive(value);
		}

		private void SetName(string value)
		{
			_name.text = value;
		}

		private void SetNameVisible(bool value)
		{
			_name.gameObject.SetActive(value);
		}

		private void SetFrameType(HeroSlotFrameType value)
		{
			// The entries are structs, so with no match FirstOrDefault returns a default entry
			// whose Sprite is null, and the null check below handles it. If the array is empty the
			// fallback is also null.
			var sprite = _frameTypeToSprite.FirstOrDefault(frameSprite => frameSprite.FrameType == value).Sprite;
			if (sprite == null)
			{
				Logger.ErrorFormat("HeroSlot.SetFrameType no sprite for frameType {0}", value);
				sprite = _frameTypeToSprite.FirstOrDefault().Sprite;
			}
			_frame.sprite = sprite;
		}

		private void SetIconDesaturated(bool value)
		{
			Desaturation.SetEnabled(_emptyIcon.gameObject, value);
			Desaturation.SetEnabled(_normalIcon.gameObject, value);
			Desaturation.SetEnabled(_iconBackground.gameObject, value);
		}

		private void SetIconBackgroundType(HeroSlotIconBackgroundType value)
		{
			foreach (var typeWithColor in _iconBackgroundTypeToColor)
			{
				if (typeWithColor.BackgroundType == value)
				{
					_iconBackground.color = typeWithColor.Color;
					return;
				}
			}
			Logger.ErrorFormat("HeroSlot.SetIconBackgroundType no color for backgroundType {0}", value);
			// If the array is empty this falls back to a default Color, which is fully transparent
			// black.
			_iconBackground.color = _iconBackgroundTypeToColor.FirstOrDefault().Color;
		}

		private void SetTransparent(bool value)
		{
			// A CanvasGroup exists only while the slot is transparent. It is added on demand and
			// destroyed when transparency is turned off.
			var canvasGroup = gameObject.GetComponent<CanvasGroup>();
			if (value)
			{
				if (canvasGroup == null)
				{
					canvasGroup = gameObject.AddComponent<CanvasGroup>();
				}
				canvasGroup.alpha = _transparentAlpha;
			}
			else
			{
				if (canvasGroup != null)
				{
					Destroy(canvasGroup);
				}
			}
		}

		private void SetClickable(bool value)
		{
			_button.enabled = value;
		}

		[CalledFromUnity]
		public void OnClick()
		{
			// Asks the view model again at click time instead of relying on the button state set
			// during the last Refresh.
			if (_viewModel.IsClickable())
			{
				_viewModel.HandleClick();
			}
		}

		private void SetGeometry(HeroSlotGeometryType geometryType)
		{
			float positionY;
			float iconAndFrameSizeModifier;

			// Each case pairs a vertical offset for the holder with one scale factor. For example,
			// ClanWarsExtracted gives y = -3 and scale 0.7, so an original 200x250 layout becomes
			// 140x175.
			switch (geometryType)
			{
				case HeroSlotGeometryType.BattleEnd:
					positionY = 30f;
					iconAndFrameSizeModifier = 1f;
					break;
				case HeroSlotGeometryType.AttackLog:
					positionY = 11f;
					iconAndFrameSizeModifier = 1f;
					break;
				case HeroSlotGeometryType.ClanWarsEmpty:
					positionY = 0f;
					iconAndFrameSizeModifier = 0.95f;
					break;
				case HeroSlotGeometryType.Visit:
					positionY = 30f;
					iconAndFrameSizeModifier = 0.85f;
					break;
				case HeroSlotGeometryType.CrusadeManagementPlayer:
					positionY = 20f;
					iconAndFrameSizeModifier = 0.8f;
					break;
				case HeroSlotGeometryType.CrusadeManagementEnemy:
					positionY = 17f;
					iconAndFrameSizeModifier = 0.65f;
					break;
				case HeroSlotGeometryType.BattleInfoPanel:
					positionY = 45f;
					iconAndFrameSizeModifier = 1f;
					break;
				case HeroSlotGeometryType.Default:
					positionY = 0f;
					iconAndFrameSizeModifier = 0.92f;
					break;
				case HeroSlotGeometryType.CreateSquad:
					positionY = 30f;
					iconAndFrameSizeModifier = 1f;
					break;
				case HeroSlotGeometryType.ClanWarsDefault:
					positionY = 48f;
					iconAndFrameSizeModifier = 0.95f;
					break;
				case HeroSlotGeometryType.ClanWarsExtracted:
					positionY = -3f;
					iconAndFrameSizeModifier = 0.7f;
					break;
				default:
					Logger.Error("HeroSlotView.SetGeometry default switch");
					positionY = 0f;
					iconAndFrameSizeModifier = 1f;
					break;
			}

			_mainHolder.anchoredPosition = new Vector2(0, positionY);
			// Only the inner holder is scaled. The slot's own layout element and RectTransform are
			// resized by the same factor below, so a parent layout reserves the smaller footprint.
			_mainHolder.localScale = new Vector2(iconAndFrameSizeModifier, iconAndFrameSizeModifier);

			_layoutElement.preferredWidth = _originalLayoutSize.x * iconAndFrameSizeModifier;
			_layoutElement.preferredHeight = _originalLayoutSize.y * iconAndFrameSizeModifier;

			GetComponent<RectTransform>().sizeDelta = new Vector2(_originalLayoutSize.x * iconAndFrameSizeModifier, _originalLayoutSize.y * iconAndFrameSizeModifier);
		}

		private void SetHasWhiteNameColor(bool hasWhiteNameColor)
		{
			_name.color = hasWhiteNameColor ? Color.white : _defaultNameColor;
		}

		/// <summary>
		/// Inspector-editable lookup entry; its default value has a null Sprite, which SetFrameType
		/// relies on to detect a missing mapping.
		/// </summary>
		[System.Serializable]
		private struct FrameTypeWithFrameSprite
		{
			public HeroSlotFrameType FrameType;

			public Sprite Sprite;
		}

		[System.Serializable]
		private struct IconBackgroundTypeWithColor
		{
			public HeroSlotIconBackgroundType BackgroundType;

			public Color Color;
		}
	}
}
