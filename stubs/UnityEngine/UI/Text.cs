// The engine's stand-in: Text, a graphic that keeps its string and settings (no font is rendered; sizes are estimates from the font size).
namespace UnityEngine.UI
{
	public class Text : MaskableGraphic, ILayoutElement
	{
		[SerializeField] protected string m_Text = string.Empty;
		private int m_FontSize = 14;
		private TextGenerator m_TextCache;
		private TextGenerator m_TextCacheForLayout;

		public virtual string text
		{
			get { return m_Text; }
			set
			{
				value = value ?? string.Empty;
				if (m_Text == value) return;
				m_Text = value;
				SetVerticesDirty();
			}
		}

		/// <summary>
		/// The vertices are marked dirty even when the size is equal. Unity's Text returns early in
		/// that case.
		/// </summary>
		public int fontSize { get { return m_FontSize; } set { m_FontSize = value; SetVerticesDirty(); } }
		public TextAnchor alignment { get; set; }
		public bool supportRichText { get; set; } = true;
		public int resizeTextMaxSize { get; set; } = 40;
		public HorizontalWrapMode horizontalOverflow { get; set; }
		public VerticalWrapMode verticalOverflow { get; set; }

		public TextGenerator cachedTextGenerator { get { return m_TextCache ?? (m_TextCache = new TextGenerator()); } }
		public TextGenerator cachedTextGeneratorForLayout { get { return m_TextCacheForLayout ?? (m_TextCacheForLayout = new TextGenerator()); } }

		public virtual void CalculateLayoutInputHorizontal() { }
		public virtual void CalculateLayoutInputVertical() { }

		public virtual float minWidth { get { return 0f; } }
		// No font metrics: half the font size a character, the longest line.
		public virtual float preferredWidth
		{
			get
			{
				int longest = 0;
				foreach (string line in m_Text.Split('\n'))
					if (line.Length > longest) longest = line.Length;
				return longest * m_FontSize * 0.5f;
			}
		}
		public virtual float flexibleWidth { get { return -1f; } }
		public virtual float minHeight { get { return 0f; } }
		/// <summary>
		/// This is the line count times the font size, with no line spacing. Unity asks the font's
		/// text generator for this height.
		/// </summary>
		public virtual float preferredHeight { get { return m_Text.Length == 0 ? 0f : m_Text.Split('\n').Length * m_FontSize; } }
		public virtual float flexibleHeight { get { return -1f; } }
		public virtual int layoutPriority { get { return 0; } }
	}
}
