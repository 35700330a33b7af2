using Sh.Settings;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	/// <summary>
	/// The battle class that an item (or a rune) is made for.
	/// </summary>
	public class EquipmentBattleClassView : MonoBehaviour
	{
		[SerializeField]
		private Image _icon;

		public void Init(BattleClass battleClass)
		{
			_icon.sprite = Main.Instance.SpriteStorages.BattleClasses.GetSprite(battleClass.Icon);
		}
	}
}
