using Sh.ServerInteraction;
using Sh.Settings;
using UnityEngine;

namespace Sh.Units
{
	/// <summary>
	/// Heals a wounded unit as time goes by: every interval of its heal settings it gets back their
	/// value of health, up to full. The settings are those of the room it works in when that room
	/// heals (a hospital), else the castle's for the throne room's grade, unless custom ones were
	/// given. The count starts at the last heal time the server sent, or when the unit changes
	/// rooms.
	/// </summary>
	public class HealUnitComponent : MonoBehaviour, IUnitStateHolder
	{
		private Unit _unit;
		private TimeInterval _customSettings;
		private int _lastHealTime;

		private void Awake()
		{
			_unit = GetComponent<Unit>();
			_lastHealTime = GameTime.ServerTime;
		}

		public void Load(UnitEntry entry)
		{
			_lastHealTime = entry.HasLastHealTimeStamp ? entry.LastHealTimeStamp : GameTime.ServerTime;
		}

		public void SetCustomHealSettings(TimeInterval settings)
		{
			_customSettings = settings;
		}

		public void ResetHealTime()
		{
			_lastHealTime = GameTime.ServerTime;
		}

		private TimeInterval GetHealSettings()
		{
			if (_customSettings != null)
				return _customSettings;

			var workplace = _unit.GetWorker().CurrentWorkingRoom;
			if (workplace != null && workplace.Room.HasHealSettings)
				return workplace.Room.HealSettings;

			if (!Game.LocationExists())
				return null;
			var throneGrade = Game.Instance.Location.Rooms.GetThroneRoomGrade();
			return DataHelper.GetCastleHealSettings(throneGrade == 0 ? 1 : throneGrade);
		}

		private void Update()
		{
			if (_unit == null || !_unit.GetStats().Helper().IsDamaged())
			{
				ResetHealTime();
				return;
			}

			var settings = GetHealSettings();
			if (settings == null || settings.Interval <= 0)
				return;

			int intervals = (GameTime.ServerTime - _lastHealTime) / settings.Interval;
			if (intervals <= 0)
				return;

			_lastHealTime += intervals * settings.Interval;
			_unit.GetStats().DeltaCurrent(UnitStat.HEALTH, intervals * settings.Value, true);
		}
	}
}
