using System;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	/// <summary>
	/// The level and name of the current location's owner on a screen's HUD; a click runs the
	/// screen's callback (its profile).
	/// </summary>
	public class LevelBar : MonoBehaviour
	{
		public enum LevelBarType
		{
			Visit,
			Scout,
			BattleMap,
		}

		[SerializeField] private Text _level;
		[SerializeField] private Text _name;

		private Action _onClick;

		public LevelBarType Type { get; private set; }

		public void Init(Action onClick, LevelBarType type)
		{
			_onClick = onClick;
			Type = type;
		}

		public void UpdateLevel()
		{
			var location = Game.Instance.Location;
			if (location == null)
				return;
			if (_level != null)
				_level.text = StringUtils.FormatInt(location.Owner.Level);
			if (_name != null)
				_name.text = location.Owner.Name;
		}

		public void OnClick()
		{
			if (_onClick != null)
				_onClick();
		}
	}
}
