using Sh.UnityUI.GuiSystem;
using UnityEngine;

namespace Sh.UnityUI
{
	/// <summary>
	/// Base of every tooltip. TooltipsManager creates it (BaseInit) and the owner panel places it
	/// (Show); a tap anywhere hides it unless its hide behaviour says otherwise.
	/// </summary>
	public class BaseTooltip : MonoBehaviour, ITooltip
	{
		public enum HideBehavior
		{
			HideOnClick,
			DontHideOnClick,
		}

		public enum TooltipAlignment
		{
			Horizontal,
			Vertical,
		}

		[SerializeField]
		private RectTransform _content;

		private TooltipsManager _manager;
		private HideBehavior _hideBehavior = HideBehavior.HideOnClick;
		private TooltipAlignment _alignment = TooltipAlignment.Horizontal;
		private Vector3 _position;
		private int _shownFrame;
		private bool _hidden;

		protected virtual void Awake()
		{
		}

		/// <summary>
		/// The visible frame of the tooltip: the serialized content, else the tooltip itself.
		/// </summary>
		protected RectTransform Content
		{
			get { return _content != null ? _content : transform as RectTransform; }
			set { _content = value; }
		}

		/// <summary>
		/// Puts the content on the other side of the tooltip's point, left for right.
		/// </summary>
		protected void FlipHorizontal()
		{
			RectTransform content = Content;
			if (content == null)
				return;
			content.pivot = new Vector2(1 - content.pivot.x, content.pivot.y);
			content.anchoredPosition = new Vector2(-content.anchoredPosition.x, content.anchoredPosition.y);
		}

		/// <summary>
		/// Puts the content on the other side of the tooltip's point, top for bottom.
		/// </summary>
		protected void FlipVertical()
		{
			RectTransform content = Content;
			if (content == null)
				return;
			content.pivot = new Vector2(content.pivot.x, 1 - content.pivot.y);
			content.anchoredPosition = new Vector2(content.anchoredPosition.x, -content.anchoredPosition.y);
		}

		public void BaseInit(TooltipsManager manager)
		{
			_manager = manager;
		}

		public void OverrideHideBehaviour(HideBehavior hideBehavior)
		{
			_hideBehavior = hideBehavior;
		}

		public void SetAlignment(TooltipAlignment alignment)
		{
			_alignment = alignment;
			Align();
		}

		/// <summary>
		/// Puts the tooltip under the owner at the given world position and aligns it.
		/// </summary>
		public void Show(GuiBase owner, Vector3 position)
		{
			_position = position;
			_shownFrame = Time.frameCount;
			transform.SetParent(owner.transform, false);
			transform.SetAsLastSibling();
			gameObject.SetActive(true);
			Align();
		}

		private void Align()
		{
			OnBeforeAlign();
			var rectTransform = transform as RectTransform;
			if (ShouldBeFullScreenAligned() && rectTransform != null)
			{
				rectTransform.anchoredPosition = Vector2.zero;
				return;
			}

			transform.position = _position;
			if (rectTransform == null)
				return;

			// The tooltip is moved off its point towards the middle of the screen: sideways when
			// aligned horizontally, up or down when aligned vertically.
			Vector2 size = rectTransform.rect.size;
			Vector2 shift = _alignment == TooltipAlignment.Vertical
				? new Vector2(0, (_position.y > Screen.height / 2f ? -1 : 1) * size.y / 2)
				: new Vector2((_position.x > Screen.width / 2f ? -1 : 1) * size.x / 2, 0);
			rectTransform.anchoredPosition += shift;
		}

		protected virtual void OnBeforeAlign()
		{
		}

		public virtual bool ShouldBeFullScreenAligned()
		{
			return false;
		}

		protected virtual void Update()
		{
			if (_hideBehavior == HideBehavior.HideOnClick && Time.frameCount > _shownFrame && Input.GetMouseButtonDown(0))
				Hide();
		}

		public virtual void Hide()
		{
			if (_hidden)
				return;
			_hidden = true;
			if (_manager != null)
				_manager.RemoveTooltip(this);
			else
				Destroy(gameObject);
		}

		/// <summary>
		/// A tooltip has no closing animation, so it goes at once either way.
		/// </summary>
		public void Hide(bool immediate)
		{
			Hide();
		}

		public void HandleBack()
		{
			Hide();
		}
	}
}
