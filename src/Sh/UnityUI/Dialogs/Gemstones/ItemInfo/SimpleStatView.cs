using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Gemstones.ItemInfo
{
	/// <summary>
	/// One stat row: its icon and its name.
	/// </summary>
	public class SimpleStatView : MonoBehaviour
	{
		[SerializeField]
		private Image _icon;

		[SerializeField]
		private Text _name;

		public void Init(Sprite icon, string statName)
		{
			_icon.sprite = icon;
			_name.text = statName;
		}
	}
}
