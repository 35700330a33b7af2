using Sh.UnityUI.Screens;
using UnityEngine;

namespace Sh.Battle.Visualizers
{
	/// <summary>
	/// A unit dropped an ability for the player: the battle screen puts up its button where the
	/// unit stands on screen, or in the middle of the screen when no unit is shown. Complete at
	/// once.
	/// </summary>
	public class DropAbilityVisualizer : IBattleVisualizer
	{
		private readonly int _objectAbilityId;
		private readonly BattleUnit _unit;
		private readonly string _iconId;
		private readonly BattleScreen _screen;

		public DropAbilityVisualizer(int objectAbilityId, BattleUnit unit, string iconId, BattleScreen screen)
		{
			_objectAbilityId = objectAbilityId;
			_unit = unit;
			_iconId = iconId;
			_screen = screen;
		}

		public void OnEnter()
		{
			var pos = _unit != null
				? Camera.main.WorldToScreenPoint(_unit.GetPhysicalPosition())
				: new Vector3(Screen.width / 2f, Screen.height / 2f, 0f);
			_screen.DropAbilityButton(_objectAbilityId, pos, _iconId);
		}

		public void Update(float dt)
		{
		}

		public bool IsComplete()
		{
			return true;
		}

		public void OnExit()
		{
		}
	}
}
