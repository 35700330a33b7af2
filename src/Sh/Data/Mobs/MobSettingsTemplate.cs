/*
 * Adapts a MobTemplate message to IMobSettings: the id, boss flag, description, icon and battle
 * class come from the template, which carries no per-level power.
 */
using BattleEmulation;
using Sh.Settings;

namespace Sh.Data.Mobs
{
	public class MobSettingsTemplate : IMobSettings
	{
		private readonly MobTemplate _data;

		public MobSettingsTemplate(MobTemplate template)
		{
			_data = template;
		}

		#region Implementation of IMobSettings

		public int GetId()
		{
			return _data.Id;
		}

		public bool IsBoss()
		{
			return _data.BattleClassType == BattleClassType.MOBBOSS;
		}

		public string GetDescription()
		{
			return _data.Description;
		}

		public string GetIconName()
		{
			return _data.Icon;
		}

		/// <summary>
		/// Templates provide no power data here, so this method and GetPowerAtLevel log an error
		/// and return false or 0 for any level.
		/// </summary>
		public bool HasPowerForLevel(int zeroBasedLevel)
		{
			PortableLog.Error("MobSettingsTemplate.HasPowerForLevel not implemented");
			return false;
		}

		public int GetPowerAtLevel(int zeroBasedLevel)
		{
			PortableLog.Error("MobSettingsTemplate.GetPowerAtLevel not implemented");
			return 0;
		}

		public BattleClassType GetBattleClassType()
		{
			return _data.BattleClassType;
		}

		#endregion
	}
}
