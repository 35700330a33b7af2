using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	/// <summary>
	/// Puts an object over each occurrence of a symbol in a label (an icon inside a sentence):
	/// the symbol is turned into a space, the label's text generator gives the symbol's position,
	/// and a copy of the prefab is placed there as a child of the label.
	/// </summary>
	public static class TextSymbolReplacer
	{
		public static List<GameObject> ReplaceSymbol(this Text label, char symbol, GameObject prefab, Action<GameObject> init = null)
		{
			var created = new List<GameObject>();
			string text = label.text ?? string.Empty;
			var indices = new List<int>();
			for (int i = 0; i < text.Length; i++)
			{
				if (text[i] == symbol)
				{
					indices.Add(i);
				}
			}
			if (indices.Count == 0 || prefab == null)
			{
				return created;
			}

			label.text = text.Replace(symbol, ' ');
			RectTransform rect = label.rectTransform;
			TextGenerator generator = label.cachedTextGenerator;
			var settings = new TextGenerationSettings
			{
				fontSize = label.fontSize,
				richText = label.supportRichText,
				scaleFactor = 1f,
				textAnchor = label.alignment,
				horizontalOverflow = label.horizontalOverflow,
				verticalOverflow = label.verticalOverflow,
				generationExtents = rect.rect.size,
				pivot = rect.pivot,
			};
			generator.Populate(label.text, settings);
			IList<UICharInfo> characters = generator.characters;
			const float pixelsPerUnit = 1f;

			foreach (int index in indices)
			{
				GameObject instance = UnityEngine.Object.Instantiate(prefab, rect, false);
				if (index < characters.Count)
				{
					UICharInfo info = characters[index];
					var position = info.cursorPos / pixelsPerUnit;
					position.x += info.charWidth / pixelsPerUnit / 2f;
					var instanceRect = instance.transform as RectTransform;
					if (instanceRect != null)
					{
						instanceRect.anchoredPosition = position;
					}
				}
				if (init != null)
				{
					init(instance);
				}
				created.Add(instance);
			}
			return created;
		}
	}
}
