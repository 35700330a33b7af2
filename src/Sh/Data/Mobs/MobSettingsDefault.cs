/*
 * Adapts a MobSettings message to IMobSettings by reading each value straight from the message,
 * with the power list holding one entry per zero-based level.
 */
using BattleEmulation;
using Sh.Settings;

namespace Sh.Data.Mobs
{
	public class MobSettingsDefault : IMobSettings
	{
		private readonly MobSettings _data;

		public MobSettingsDefault(MobSettings data)
		{
			_data = data;
		}

		public int GetId()
		{
			return _data.Id;
		}

		public bool IsBoss()
		{
			return _data.BattleClass == BattleClassType.MOBBOSS;
		}

		public string GetDescription()
		{
			return _data.Description;
		}

		public string GetIconName()
		{
			return _data.Icon;
		}

		public bool HasPowerForLevel(int zeroBasedLevel)
		{
			return zeroBasedLevel >= 0 && _data.PowerList.Count > zeroBasedLevel;
		}

		/// <summary>
		/// Out-of-range levels are logged and clamped rather than rejected. With powers [10, 20,
		/// 30], level 5 gives 30 and level -1 gives 10; an empty list gives 0.
		/// </summary>
		public int GetPowerAtLevel(int zeroBasedLevel)
		{
			if (_data.PowerList.Count == 0)
			{
				PortableLog.Error("MobSettingsMobSettings.GetPowerAtLevel empty power list");
				return 0;
			}

			if (zeroBasedLevel < 0)
			{
				PortableLog.Error("MobSettingsMobSettings.GetPowerAtLevel level less than zero");
				zeroBasedLevel = 0;
			}

			if (zeroBasedLevel >= _data.PowerList.Count)
			{
				PortableLog.Error("MobSettingsMobSettings.GetPowerAtLevel level more than settings provided");
				zeroBasedLevel = _data.PowerList.Count - 1;
			}

			return _data.PowerList[zeroBasedLevel];
		}

		public BattleClassType GetBattleClassType()
		{
			return _data.BattleClass;
		}
	}
}
