// The engine's stand-in: InputField, which keeps its text (cut to the character limit) and tells its listeners; there is no keyboard, so it is never edited by hand.
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public class InputField : Selectable, IPointerClickHandler, ISubmitHandler
	{
		public enum ContentType { Standard = 0, Autocorrected = 1, IntegerNumber = 2, DecimalNumber = 3, Alphanumeric = 4, Name = 5, EmailAddress = 6, Password = 7, Pin = 8, Custom = 9 }
		public enum InputType { Standard = 0, AutoCorrect = 1, Password = 2 }
		public enum CharacterValidation { None = 0, Integer = 1, Decimal = 2, Alphanumeric = 3, Name = 4, EmailAddress = 5 }
		public enum LineType { SingleLine = 0, MultiLineSubmit = 1, MultiLineNewline = 2 }

		public delegate char OnValidateInput(string text, int charIndex, char addedChar);

		[Serializable]
		public class SubmitEvent : UnityEvent<string> { }

		[Serializable]
		public class OnChangeEvent : UnityEvent<string> { }

		[SerializeField] protected Text m_TextComponent;
		[SerializeField] protected Graphic m_Placeholder;
		[SerializeField] protected string m_Text = string.Empty;
		[SerializeField] private int m_CharacterLimit;
		private SubmitEvent m_OnEndEdit = new SubmitEvent();
		private OnChangeEvent m_OnValueChanged = new OnChangeEvent();
		private bool m_Focused;
		private int m_CaretPosition;

		public Text textComponent { get { return m_TextComponent; } set { m_TextComponent = value; } }
		public Graphic placeholder { get { return m_Placeholder; } set { m_Placeholder = value; } }
		public ContentType contentType { get; set; }
		public LineType lineType { get; set; }
		public InputType inputType { get; set; }
		public CharacterValidation characterValidation { get; set; }
		public bool readOnly { get; set; }
		public bool shouldHideMobileInput { get; set; }
		public char asteriskChar { get; set; } = '*';
		public bool multiLine { get { return lineType != LineType.SingleLine; } }
		public bool isFocused { get { return m_Focused; } }
		public OnValidateInput onValidateInput { get; set; }
		public SubmitEvent onEndEdit { get { return m_OnEndEdit; } set { m_OnEndEdit = value; } }
		public OnChangeEvent onValueChanged { get { return m_OnValueChanged; } set { m_OnValueChanged = value; } }
		public int caretPosition { get { return m_CaretPosition; } set { m_CaretPosition = Mathf.Clamp(value, 0, m_Text.Length); } }
		public int selectionAnchorPosition { get; set; }
		public int selectionFocusPosition { get; set; }

		public int characterLimit
		{
			get { return m_CharacterLimit; }
			set
			{
				m_CharacterLimit = Math.Max(0, value);
				SetText(m_Text, true);
			}
		}

		public string text { get { return m_Text; } set { SetText(value, true); } }

		public void SetTextWithoutNotify(string input) { SetText(input, false); }

		protected virtual void SetText(string value, bool sendCallback)
		{
			value = value ?? string.Empty;
			if (m_CharacterLimit > 0 && value.Length > m_CharacterLimit)
				value = value.Substring(0, m_CharacterLimit);
			if (m_Text == value) return;
			m_Text = value;
			if (m_CaretPosition > m_Text.Length) m_CaretPosition = m_Text.Length;
			if (m_TextComponent != null) m_TextComponent.text = value;
			if (m_Placeholder != null) m_Placeholder.enabled = value.Length == 0;
			if (sendCallback) m_OnValueChanged.Invoke(value);
		}

		public void ActivateInputField() { m_Focused = true; }

		public void DeactivateInputField()
		{
			if (!m_Focused) return;
			m_Focused = false;
			m_OnEndEdit.Invoke(m_Text);
		}

		public void MoveTextEnd(bool shift) { m_CaretPosition = m_Text.Length; }
		public void MoveTextStart(bool shift) { m_CaretPosition = 0; }
		public void ForceLabelUpdate() { }

		public override void OnDeselect(BaseEventData eventData) { DeactivateInputField(); base.OnDeselect(eventData); }
		public virtual void OnPointerClick(PointerEventData eventData) { if (IsActive() && IsInteractable()) ActivateInputField(); }
		public virtual void OnSubmit(BaseEventData eventData) { if (IsActive() && IsInteractable()) ActivateInputField(); }
	}
}
