/*
 * Immutable pairing of a slot index with the spell id placed in it.
 */
namespace Sh.Rooms.SpellFactory
{
	public class SpellSlot
	{
		public readonly int Index, SpellId;

		public SpellSlot(int index, int spellId)
		{
			Index = index;
			SpellId = spellId;
		}
	}
}
