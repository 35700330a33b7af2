using Sh.ResourceLoading.Icons;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Coop
{
	/// <summary>
	/// Says why a dungeon can't be entered yet, with its picture.
	/// </summary>
	public class DungeonNotAvailableYetDialog : BaseDialog
	{
		[SerializeField] private Image _icon;
		[SerializeField] private Text _text;

		public void Init(string iconId, string text)
		{
			if (_text != null)
				_text.text = text;
			if (_icon != null)
				RawIconLoader.Load(_icon, iconId, null);
		}
	}
}
