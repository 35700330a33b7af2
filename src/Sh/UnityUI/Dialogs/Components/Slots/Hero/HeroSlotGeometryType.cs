namespace Sh.UnityUI.Dialogs.Components.Slots.Hero
{
	/// <summary>
	/// Layout options for hero slots, one for each screen that uses them.
	/// </summary>
	public enum HeroSlotGeometryType
	{
		BattleEnd,
		AttackLog,
		Visit,
		CrusadeManagementPlayer,
		CrusadeManagementEnemy,
        BattleInfoPanel,
		Default,
		CreateSquad,
		ClanWarsEmpty,
		/// <summary>
		/// ClanWarsDefault is a filled slot, and ClanWarsExtracted is one that has been withdrawn.
		/// </summary>
		ClanWarsDefault, // просто занятый слот в ОТ
		ClanWarsExtracted, // выведенный
	}
}
