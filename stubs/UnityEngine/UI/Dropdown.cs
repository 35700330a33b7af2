// The engine's stand-in: Dropdown, which keeps its options and chosen value and shows the chosen option's text in its caption.
using System;
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public class Dropdown : Selectable, IPointerClickHandler, ISubmitHandler, ICancelHandler
	{
		[Serializable]
		public class OptionData
		{
			public OptionData() { }
			public OptionData(string text) { this.text = text; }
			public OptionData(Sprite image) { this.image = image; }
			public OptionData(string text, Sprite image) { this.text = text; this.image = image; }

			public string text { get; set; }
			public Sprite image { get; set; }
		}

		[Serializable]
		public class DropdownEvent : UnityEvent<int> { }

		[SerializeField] private Text m_CaptionText;
		[SerializeField] private Image m_CaptionImage;
		[SerializeField] private Text m_ItemText;
		[SerializeField] private Image m_ItemImage;
		[SerializeField] private int m_Value;
		private List<OptionData> m_Options = new List<OptionData>();
		private DropdownEvent m_OnValueChanged = new DropdownEvent();

		public RectTransform template { get; set; }
		public Text captionText { get { return m_CaptionText; } set { m_CaptionText = value; RefreshShownValue(); } }
		public Image captionImage { get { return m_CaptionImage; } set { m_CaptionImage = value; RefreshShownValue(); } }
		public Text itemText { get { return m_ItemText; } set { m_ItemText = value; } }
		public Image itemImage { get { return m_ItemImage; } set { m_ItemImage = value; } }
		public List<OptionData> options { get { return m_Options; } set { m_Options = value; RefreshShownValue(); } }
		public DropdownEvent onValueChanged { get { return m_OnValueChanged; } set { m_OnValueChanged = value; } }
		public int value { get { return m_Value; } set { Set(value, true); } }

		public void SetValueWithoutNotify(int input) { Set(input, false); }

		private void Set(int input, bool sendCallback)
		{
			int newValue = m_Options.Count == 0 ? 0 : Mathf.Clamp(input, 0, m_Options.Count - 1);
			if (m_Value == newValue) return;
			m_Value = newValue;
			RefreshShownValue();
			if (sendCallback) m_OnValueChanged.Invoke(m_Value);
		}

		public void RefreshShownValue()
		{
			OptionData data = m_Options.Count > 0 ? m_Options[Mathf.Clamp(m_Value, 0, m_Options.Count - 1)] : new OptionData();
			if (m_CaptionText != null) m_CaptionText.text = data.text ?? string.Empty;
			if (m_CaptionImage != null) { m_CaptionImage.sprite = data.image; m_CaptionImage.enabled = data.image != null; }
		}

		public void AddOptions(List<OptionData> options) { m_Options.AddRange(options); RefreshShownValue(); }
		public void AddOptions(List<string> options) { foreach (string o in options) m_Options.Add(new OptionData(o)); RefreshShownValue(); }
		public void AddOptions(List<Sprite> options) { foreach (Sprite o in options) m_Options.Add(new OptionData(o)); RefreshShownValue(); }

		public void ClearOptions()
		{
			m_Options.Clear();
			m_Value = 0;
			RefreshShownValue();
		}

		public void Show() { }
		public void Hide() { }

		public virtual void OnPointerClick(PointerEventData eventData) { Show(); }
		public virtual void OnSubmit(BaseEventData eventData) { Show(); }
		public virtual void OnCancel(BaseEventData eventData) { Hide(); }
	}
}
