/*
 * Shows a localized message in one of two layouts: as plain text, or as a header followed by
 * paragraph views when the text contains the {p} marker. Only the area for the chosen layout stays
 * active.
 */
using System.Collections.Generic;
using Scripts.UnityUI.Dialogs.AdminMessages;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Components
{
	public class ParagraphedMessageBuilder
	{
		private static string paragraph_tag = "{p}";

		public static void BuildMessage(string localizedString, Text paragraphsHeader, Text simpleMessage, 
			RectTransform paragraphsContainer, IList<NewsParagraphView> resultParagraphsList, NewsParagraphView paragraphPrefab)
		{
			bool paragraphsNeeded = localizedString.Contains(paragraph_tag);
            
			simpleMessage.gameObject.SetActive(!paragraphsNeeded);
			paragraphsContainer.gameObject.SetActive(paragraphsNeeded);
			
			if (paragraphsNeeded) 
			{
				// Empty pieces are kept. For example, "A{p}B{p}" gives the header "A" and the
				// paragraphs "B" and "", so the empty paragraph still gets its own view.
				string[] paragraphsList = localizedString.Split(new string[] { paragraph_tag }, System.StringSplitOptions.None);
			
				paragraphsHeader.text = paragraphsList[0];
				for (int i = 1; i < paragraphsList.Length; i++) 
				{
					var paragraph = Object.Instantiate(paragraphPrefab);
					paragraph.SetText(paragraphsList[i]);
					paragraph.transform.SetParent(paragraphsContainer, false);
					// New views are appended to the caller's list, which is never cleared here, so
					// calling this again adds more entries to the same list.
					resultParagraphsList.Add(paragraph);
				}
			}
			else
			{
				simpleMessage.text = localizedString;
			}
		}
	}
}
