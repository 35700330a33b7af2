/*
 * Holds a spell id, which is fixed after construction, and a count of ready spells of that kind.
 * Only the count changes, by 1 unless another amount is passed.
 */
namespace Sh.Rooms.SpellFactory
{
    /// <summary>
    /// A number of ready spells of one kind.
    /// </summary>
    public class SpellStack : ISpellStack
    {
        public int SpellId { get; private set; }
        public int Count { get; private set; }

        public SpellStack(int spellId, int count)
        {
            SpellId = spellId;
            Count = count;
        }

        public void IncreaseCount(int value = 1)
        {
            Count += value;
        }

        public void DecreaseCount(int value = 1)
        {
            Count -= value;
        }
    }
}
