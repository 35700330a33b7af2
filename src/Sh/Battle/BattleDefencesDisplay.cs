/*
 * Maps battle object ids to defence visuals. AddDefense creates a visual through
 * LocationDefencesDisplay with battle placement and pairs it with the battle object. GetDefence
 * looks the pair up by id, and Clear empties both the map and the display.
 */
using System.Collections.Generic;
using Sh.Defence;
using Sh.ServerInteraction;
using Sh.Utils.Log;
using UnityEngine;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.Battle
{
	public class BattleDefencesDisplay
	{
		private readonly LocationDefencesDisplay _display;
		private readonly Dictionary<int, BattleDefence> _battleIdToDefence;

		public BattleDefencesDisplay(Transform parent)
		{
			_display = new LocationDefencesDisplay(parent, LocationDefenceObject.PlacementType.Battle);
			_battleIdToDefence = new Dictionary<int, BattleDefence>();
		}

		public void AddDefense(IDefenceSubtypeRecord defenceSubtypeRecord, BattleObject battleObjectData)
		{
			// A duplicate id is logged and ignored, so the first defence for an id stays and no
			// extra visual is created.
			if (_battleIdToDefence.ContainsKey(battleObjectData.Id))
			{
				Logger.Error(
					"BattleDefencesDisplay.AddDefense already contains id " + battleObjectData.Id);
				return;
			}

			ILocationDefenceObject defenceObject = _display.AddDefense(defenceSubtypeRecord);
			_battleIdToDefence[battleObjectData.Id] = new BattleDefence(battleObjectData, defenceObject);
		}

		public void Clear()
		{
			_battleIdToDefence.Clear();
			_display.Clear();
		}

		public BattleDefence GetDefence(int id)
		{
			// An unknown id returns null instead of throwing.
			if (!_battleIdToDefence.ContainsKey(id))
			{
				return null;
			}

			return _battleIdToDefence[id];
		}
	}
}
