/*
 * A quest page tab that shows its text and widens to _activateWidth when active, or shows its icon
 * and narrows to _deactivateWidth when inactive. Awake caches the RectTransform and its size, so
 * it must run before Activate or Deactivate; only the cached width changes afterwards.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	public class QuestPageControlTab : PageControlTab
	{
		[SerializeField]
		private Outline _textOutline;

		private RectTransform _rect;

		private Vector2 _size;

		[SerializeField]
		private float _activateWidth = 253f;

		[SerializeField]
		private float _deactivateWidth = 153f;

		protected void Awake()
		{
			_rect = GetComponent<RectTransform>();
			// The cached height is reused on every resize, so height changes made after Awake are
			// overwritten by the next Activate or Deactivate.
			_size = _rect.sizeDelta;
		}

		public void InitCustomView(Color color, Sprite icon)
		{
			activeBack.color = color;
			nonActiveBack.color = color;
			this.icon.sprite = icon;
			// The icon is resized to its sprite only when the inherited _iconNativeSize flag is
			// set.
			if (_iconNativeSize)
			{
				this.icon.SetNativeSize();
			}
		}

		public void SetText(string text, Color outline)
		{
			this.text.text = text;
			_textOutline.effectColor = outline;
		}

		public override void Activate()
		{
			base.Activate();
			icon.gameObject.SetActive(false);
			text.gameObject.SetActive(true);
			_size.x = _activateWidth;
			_rect.sizeDelta = _size;
		}

		public override void Deactivate()
		{
			base.Deactivate();
			icon.gameObject.SetActive(true);
			text.gameObject.SetActive(false);
			_size.x = _deactivateWidth;
			_rect.sizeDelta = _size;
		}
	}
}
