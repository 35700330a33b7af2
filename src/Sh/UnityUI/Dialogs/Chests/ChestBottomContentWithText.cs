/*
 * Builds a text-only block and hands it to a chest dialog as custom content; Init is private, so
 * Decorate is the entry point.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Chests
{
	public class ChestBottomContentWithText : MonoBehaviour
	{
		[SerializeField]
		private Text _text;

		private void Init(string text)
		{
			_text.text = text;
		}

		public static void Decorate(ChestContentInfoDialog dialog, string text)
		{
			var content = Main.Instance.GuiFactory.CreateGui<ChestBottomContentWithText>();
			content.Init(text);
			dialog.SetCustomContent(content.transform);
		}
	}
}
