// The engine's stand-in: InputField, which keeps its text (cut to the character limit) and tells its listeners; there is no keyboard, so it is never edited by hand.
using System;
using UnityEngine.Events;

namespace UnityEngine.UI
{
	public class InputField : Selectable
	{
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
		public SubmitEvent onEndEdit { get { return m_OnEndEdit; } set { m_OnEndEdit = value; } }
		public OnChangeEvent onValueChanged { get { return m_OnValueChanged; } set { m_OnValueChanged = value; } }
		public int caretPosition { get { return m_CaretPosition; } set { m_CaretPosition = Mathf.Clamp(value, 0, m_Text.Length); } }
		public int selectionFocusPosition { get; set; }
		// Called for each typed character (there is no keyboard, so none is typed).
		public OnValidateInput onValidateInput { get; set; }

		public int characterLimit
		{
			get { return m_CharacterLimit; }
			set
			{
				m_CharacterLimit = Math.Max(0, value);
				text = m_Text;
			}
		}

		// Cut to the character limit; the text component shows it and the placeholder shows while it is empty.
		public string text
		{
			get { return m_Text; }
			set
			{
				value = value ?? string.Empty;
				if (m_CharacterLimit > 0 && value.Length > m_CharacterLimit)
					value = value.Substring(0, m_CharacterLimit);
				if (m_Text == value) return;
				m_Text = value;
				if (m_CaretPosition > m_Text.Length) m_CaretPosition = m_Text.Length;
				if (m_TextComponent != null) m_TextComponent.text = value;
				if (m_Placeholder != null) m_Placeholder.enabled = value.Length == 0;
				m_OnValueChanged.Invoke(value);
			}
		}

		public void ActivateInputField() { m_Focused = true; }

		// Ending an edit tells the end-edit listeners.
		public void DeactivateInputField()
		{
			if (!m_Focused) return;
			m_Focused = false;
			m_OnEndEdit.Invoke(m_Text);
		}
	}
}
