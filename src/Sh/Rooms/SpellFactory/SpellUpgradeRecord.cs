/*
 * Pairs the id of the spell being upgraded with the process that times that upgrade.
 */
namespace Sh.Rooms.SpellFactory
{
	public class SpellUpgradeRecord
	{
		public readonly  int                  SpellId;
		public readonly  RoomPortionedProcess Process;

		public SpellUpgradeRecord(int spellId, RoomPortionedProcess process)
		{
			SpellId = spellId;
			Process = process;
		}
	}
}
