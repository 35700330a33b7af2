/*
 * Tooltip with two content layouts, one with an arrow below and one with an arrow at the left. Up
 * and Right are made by flipping these. Init picks the arrow direction first, which makes one
 * layout visible and active, then applies the chosen background sprites to it. Init returns that
 * layout through ISimpleTooltipContent so the caller can set text or custom content.
 * SetContentOffset and SetContentMagnitude also act on the active layout, so they are meant to be
 * called after Init.
 */
using Sh.Utils.Log;
using UnityEngine;
using UnityEngine.UI;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.UnityUI
{
	public class SimpleTooltip : BaseTooltip
	{
		/// <summary>
		/// Only Down and Left have their own layouts; Up and Right reuse them with a flip.
		/// </summary>
		public enum ArrowPointing
		{
			Left,
			Up,
			Right,
			Down
		}

		public enum Background
		{
			Transparent,
			Gray
		}

		[SerializeField]
// ReSharper disable once InconsistentNaming
		private TooltipContent _arrowDown;

		[SerializeField]
// ReSharper disable once InconsistentNaming
		private TooltipContent _arrowLeft;

		[Header("Background")]
		[SerializeField]
// ReSharper disable once InconsistentNaming
		private Sprite _arrowTransparentSprite;
		[SerializeField]
// ReSharper disable once InconsistentNaming
		private Sprite _contentTransparentSprite;
		[SerializeField]
// ReSharper disable once InconsistentNaming
		private Sprite _arrowGraySprite;
		[SerializeField]
// ReSharper disable once InconsistentNaming
		private Sprite _contentGraySprite;

		/// <summary>
		/// Starts as _arrowDown in Awake. It changes only when ChangeVisibility reports that a
		/// layout was made visible.
		/// </summary>
		private TooltipContent _activeContent;

		protected override void Awake()
		{
			base.Awake();
			_activeContent = _arrowDown;
		}

		/// <summary>
		/// Struct Equals compares field values, so an element matches when it references the same
		/// Image, Text and arrow. The matching layout is shown and made the base Content, and the
		/// other is hidden.
		/// </summary>
		private void ChangeVisibility(TooltipContent expectedElement, TooltipContent actualElement)
		{
			if (!actualElement.ChangeVisibility(expectedElement))
			{
				return;
			}
			_activeContent = actualElement;
			Content = actualElement.Content.rectTransform;
		}

		private void SetVisible(TooltipContent expectedElement)
		{
			// Both layouts are passed on every call so the one not requested is always hidden.
			ChangeVisibility(expectedElement, _arrowDown);
			ChangeVisibility(expectedElement, _arrowLeft);
		}

		#region default
		private void SetArrowPointingLeftDefault()
		{
			SetVisible(_arrowLeft);
			SetAlignment(TooltipAlignment.Vertical);
		}

		private void SetArrowPointingRightDefault()
		{
			SetVisible(_arrowLeft);
			SetAlignment(TooltipAlignment.Vertical);
			FlipHorizontal();
		}

		private void SetArrowPointingDownDefault()
		{
			SetVisible(_arrowDown);
			SetAlignment(TooltipAlignment.Horizontal);
		}

		private void SetArrowPointingUpDefault()
		{
			SetVisible(_arrowDown);
			SetAlignment(TooltipAlignment.Horizontal);
			FlipVertical();
		}
		#endregion

		private void SetArrowPointing(ArrowPointing arrowPointing)
		{
			switch (arrowPointing)
			{
				case ArrowPointing.Left:
					SetArrowPointingLeftDefault();
					break;
				case ArrowPointing.Up:
					SetArrowPointingUpDefault();
					break;
				case ArrowPointing.Right:
					SetArrowPointingRightDefault();
					break;
				case ArrowPointing.Down:
					SetArrowPointingDownDefault();
					break;
				default:
					Logger.Warning("unknown arrow pointing");
					break;
			}
		}

		public void Init(string text, ArrowPointing arrowPointing = ArrowPointing.Down, Background background = Background.Transparent)
		{
			// Direction is set before the background, so the sprites go onto the layout that has
			// just been made active.
			Init(arrowPointing, background).SetText(text);
		}

		public ISimpleTooltipContent Init(ArrowPointing arrowPointing = ArrowPointing.Down, Background background = Background.Transparent)
		{
			SetArrowPointing(arrowPointing);

			switch (background)
			{
				case Background.Transparent:
					_activeContent.SetBackground(_arrowTransparentSprite, _contentTransparentSprite);
					break;
				case Background.Gray:
					_activeContent.SetBackground(_arrowGraySprite, _contentGraySprite);
					break;
				default:
					Logger.Error("unknown background type: " + background);
					break;
			}
			// The struct is boxed as a copy, but its fields reference the same scene objects, so
			// calls on the result change the shown tooltip.
			return _activeContent;
		}

		public void SetContentOffset(RectTransform.Axis axis, float position)
		{
			var rectTransform = (RectTransform) _activeContent.Content.transform;
			// Only the chosen axis is replaced; the other coordinate keeps its current value.
			rectTransform.anchoredPosition = new Vector2(axis == RectTransform.Axis.Horizontal ? position : rectTransform.anchoredPosition.x,
				axis == RectTransform.Axis.Vertical ? position : rectTransform.anchoredPosition.y);
		}

		public void SetContentMagnitude(float magnitude)
		{
			var rectTransform = (RectTransform)_activeContent.Content.transform;
			// The down-arrow layout grows in width and the left-arrow layout grows in height. For
			// example, magnitude 300 on the down layout sets the width to 300 and keeps the
			// height.
			if (_arrowDown.Equals(_activeContent))
			{
				rectTransform.sizeDelta = new Vector2(magnitude, rectTransform.sizeDelta.y);
			}
			else{
				rectTransform.sizeDelta = new Vector2(rectTransform.sizeDelta.x, magnitude);
			}
		}

		[System.Serializable]
		private struct TooltipContent : ISimpleTooltipContent
		{
			public Image Content;
			public Text Text;

			[SerializeField]
			private Image _arrow;

			public bool ChangeVisibility(TooltipContent originalVisibleElement)
			{
				var active = originalVisibleElement.Equals(this);
				Content.gameObject.SetActive(active);
				_arrow.gameObject.SetActive(active);
				return active;
			}

			public void SetBackground(Sprite arrow, Sprite content)
			{
				_arrow.sprite = arrow;
				Content.sprite = content;
			}

			public void SetText(string text)
			{
				Text.text = text;
			}

			/// <summary>
			/// Hides the text and creates the prefab under the content image, keeping local
			/// coordinates. The copy gets the text's scale. When adjustWidthToContent is set, the
			/// content image takes the prefab's width.
			/// </summary>
			public TContent SetCustomContent<TContent>(TContent prefab, bool adjustWidthToContent = false) where TContent : MonoBehaviour
			{
				Text.gameObject.SetActive(false);
				var content = Object.Instantiate(prefab, Content.rectTransform, false);
				content.transform.localScale = Text.transform.localScale;

				if (adjustWidthToContent)
				{
					var contentRectTransform = Content.GetComponent<RectTransform>();
					var contentWidth = content.GetComponent<RectTransform>().sizeDelta.x;
					contentRectTransform.sizeDelta = new Vector2(contentWidth, contentRectTransform.sizeDelta.y);
				}

				return content;
			}
		}

		/// <summary>
		/// Gives callers of Init only text and custom-content access, not visibility or background
		/// control.
		/// </summary>
		public interface ISimpleTooltipContent
		{
			void SetText(string text);

			TContent SetCustomContent<TContent>(TContent prefab, bool adjustWidthToContent = false)
				where TContent : MonoBehaviour;
		}
	}
}
