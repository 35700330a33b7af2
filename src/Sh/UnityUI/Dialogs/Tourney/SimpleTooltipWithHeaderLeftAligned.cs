/*
 * Tooltip with a caption and a description; SetContentWidth changes only the width of the Content
 * rect and keeps its height.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Tourney
{
	public class SimpleTooltipWithHeaderLeftAligned : BaseTooltip
	{
		[SerializeField] private Text _caption;
		[SerializeField] private TextWithIcon _text;

		public void Init(string caption, string description)
		{
			_caption.text = caption;
			_text.text = description;
		}

		public void SetContentWidth(float width)
		{
			var sizeDelta = Content.sizeDelta;
			sizeDelta.x = width;
			Content.sizeDelta = sizeDelta;
		}
	}
}
