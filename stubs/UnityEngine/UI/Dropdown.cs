// The engine's stand-in: Dropdown, which keeps its options and chosen value and shows the chosen option's text in its caption.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
	public class Dropdown : Selectable
	{
		[Serializable]
		public class OptionData
		{
			public string text { get; set; }
			public Sprite image { get; set; }
		}

		[SerializeField] private Text m_CaptionText;
		[SerializeField] private int m_Value;
		private List<OptionData> m_Options = new List<OptionData>();

		public Text captionText { get { return m_CaptionText; } set { m_CaptionText = value; RefreshShownValue(); } }
		public List<OptionData> options { get { return m_Options; } set { m_Options = value; RefreshShownValue(); } }

		public int value
		{
			get { return m_Value; }
			set
			{
				int newValue = m_Options.Count == 0 ? 0 : Mathf.Clamp(value, 0, m_Options.Count - 1);
				if (m_Value == newValue) return;
				m_Value = newValue;
				// Unity's setter also raises onValueChanged at this point, but this stub has no
				// such event.
				RefreshShownValue();
			}
		}

		private void RefreshShownValue()
		{
			if (m_CaptionText == null) return;
			m_CaptionText.text = m_Options.Count > 0 ? m_Options[Mathf.Clamp(m_Value, 0, m_Options.Count - 1)].text ?? string.Empty : string.Empty;
		}
	}
}
