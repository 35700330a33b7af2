// The engine's stand-in: text measuring (a fixed-width measure, nothing is drawn), RectOffset and the
// tracker of driven RectTransform properties.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	[Serializable]
	public class RectOffset
	{
		[SerializeField] int m_Left, m_Right, m_Top, m_Bottom;

		public RectOffset() { }
		public RectOffset(int left, int right, int top, int bottom) { m_Left = left; m_Right = right; m_Top = top; m_Bottom = bottom; }
		public int left { get { return m_Left; } set { m_Left = value; } }
		public int right { get { return m_Right; } set { m_Right = value; } }
		public int top { get { return m_Top; } set { m_Top = value; } }
		public int bottom { get { return m_Bottom; } set { m_Bottom = value; } }
		public int horizontal { get { return m_Left + m_Right; } }
		public int vertical { get { return m_Top + m_Bottom; } }
		/// <summary>
		/// Add grows the rectangle outward by the offsets and Remove shrinks it inward; for
		/// example, left 2 and right 3 on a rect at x 10 with width 20 gives x 8 and width 25.
		/// </summary>
		public Rect Add(Rect rect) { return new Rect(rect.x - left, rect.y - bottom, rect.width + horizontal, rect.height + vertical); }
		public Rect Remove(Rect rect) { return new Rect(rect.x + left, rect.y + bottom, rect.width - horizontal, rect.height - vertical); }
		public override string ToString() { return "RectOffset (l:" + left + " r:" + right + " t:" + top + " b:" + bottom + ")"; }
	}

	[Flags]
	public enum DrivenTransformProperties
	{
		None = 0, All = -1, AnchoredPositionX = 2, AnchoredPositionY = 4, AnchoredPositionZ = 8, Rotation = 16,
		ScaleX = 32, ScaleY = 64, ScaleZ = 128, AnchorMinX = 256, AnchorMinY = 512, AnchorMaxX = 1024, AnchorMaxY = 2048,
		SizeDeltaX = 4096, SizeDeltaY = 8192, PivotX = 16384, PivotY = 32768,
		AnchoredPosition = 6, AnchoredPosition3D = 14, Scale = 224, AnchorMin = 768, AnchorMax = 3072, Anchors = 3840, SizeDelta = 12288, Pivot = 49152
	}

	public struct DrivenRectTransformTracker
	{
		public void Add(Object driver, RectTransform rectTransform, DrivenTransformProperties drivenProperties) { }
		public void Clear() { }
	}

	public struct UICharInfo
	{
		public Vector2 cursorPos;
		public float charWidth;
	}

	public struct UILineInfo
	{
		public int startCharIdx;
		public int height;
		public float topY;
		public float leading;
	}

	public struct TextGenerationSettings
	{
		public Font font;
		public Color color;
		public int fontSize;
		public float lineSpacing;
		public bool richText;
		public float scaleFactor;
		public FontStyle fontStyle;
		public TextAnchor textAnchor;
		public bool alignByGeometry;
		public bool resizeTextForBestFit;
		public int resizeTextMinSize;
		public int resizeTextMaxSize;
		public bool updateBounds;
		public VerticalWrapMode verticalOverflow;
		public HorizontalWrapMode horizontalOverflow;
		public Vector2 generationExtents;
		public Vector2 pivot;
		public bool generateOutOfBounds;
	}

	// Lays text out with every glyph half the font size wide, wrapping at the width when asked.
	public sealed class TextGenerator
	{
		readonly List<UICharInfo> chars = new List<UICharInfo>();
		readonly List<UILineInfo> lineList = new List<UILineInfo>();
		float width, height;

		public TextGenerator() { }
		public TextGenerator(int initialCapacity) { }

		public IList<UICharInfo> characters { get { return chars; } }
		public int lineCount { get { return lineList.Count; } }
		public int fontSizeUsedForBestFit { get; private set; }
		public void GetCharacters(List<UICharInfo> list) { list.Clear(); list.AddRange(chars); }
		public void Invalidate() { chars.Clear(); lineList.Clear(); width = height = 0f; }

		public bool Populate(string str, TextGenerationSettings settings)
		{
			Invalidate();
			str = str ?? "";
			int size = settings.fontSize > 0 ? settings.fontSize : 14;
			// Best fit is never applied: this is always the requested size, unlike Unity, which
			// picks a size between the minimum and maximum.
			fontSizeUsedForBestFit = size;
			// The font is ignored, and rich-text tags count as ordinary characters, unlike Unity,
			// which measures real glyphs and skips tags.
			float advance = size / 2f, lineHeight = size * (settings.lineSpacing > 0 ? settings.lineSpacing : 1f);
			bool wrap = settings.horizontalOverflow == HorizontalWrapMode.Wrap && settings.generationExtents.x > 0;
			float x = 0f, y = 0f;
			lineList.Add(new UILineInfo { startCharIdx = 0, height = size, topY = 0f });
			for (int i = 0; i < str.Length; i++)
			{
				// Wraps at any character once the width is exceeded, unlike Unity, which breaks at
				// word boundaries.
				if (str[i] == '\n' || (wrap && x + advance > settings.generationExtents.x && x > 0))
				{
					x = 0f; y -= lineHeight;
					lineList.Add(new UILineInfo { startCharIdx = str[i] == '\n' ? i + 1 : i, height = size, topY = y });
				}
				chars.Add(new UICharInfo { cursorPos = new Vector2(x, y), charWidth = str[i] == '\n' ? 0f : advance });
				if (str[i] != '\n') x += advance;
				width = Mathf.Max(width, x);
			}
			height = -y + lineHeight;
			return true;
		}
		public float GetPreferredWidth(string str, TextGenerationSettings settings) { settings.horizontalOverflow = HorizontalWrapMode.Overflow; Populate(str, settings); return width; }
		public float GetPreferredHeight(string str, TextGenerationSettings settings) { Populate(str, settings); return height; }
	}
}
