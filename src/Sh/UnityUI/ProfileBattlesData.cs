using Sh.ServerInteraction;

namespace Sh.UnityUI
{
	/// <summary>
	/// A profile's battle figures as the server sends them; the power is the last one the server
	/// knows.
	/// </summary>
	public class ProfileBattlesData : AbstractProfileBattlesData
	{
		private readonly int _power;

		public ProfileBattlesData(PlayerProfileData.Types.BattleData data)
			: base(data.SuccessfulPvpAttacksCount, data.SuccessfulPvpDefencesCount, data.TopSpellsList,
				data.FavouriteFightersSetUp != null ? data.FavouriteFightersSetUp.SetUpList : new System.Collections.Generic.List<Settings.BattleClassType>(),
				data.AggressionAttacksPart, data.AggressionDefencePart, data.LastBattlesKills, data.LastBattlesDeaths)
		{
			_power = data.LastKnownPower;
		}

		public override int Power
		{
			get { return _power; }
		}
	}
}
