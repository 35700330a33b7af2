/*
 * Collects the data for a crusade start request: the chosen unit ids as given, and the spells
 * folded into one count per id.
 */
namespace Sh.UnityUI.Dialogs.Crusade.CreateSquad
{
    using Sh.ServerInteraction;
    using static Sh.ServerInteraction.StartCrusadeRequest.Types;
    using System.Collections.Generic;
    using System.Linq;

    public class CreateCrusadeSquadBuilder
    {
        public IList<int> Units { get; set; }

        public class SpellCount
        {
            private readonly int _id;
            private int _count;

            public SpellCount(int id, int count)
            {
                _id = id;
                _count = count;
            }

            public void Increment()
            {
                _count++;
            }

            public SpellCountInfo ToProto()
            {
                return new SpellCountInfo(_id, _count);
            }
        }

        /// <summary>
        /// Counts repeated ids: the list 5, 5, 7 yields SpellCountInfo(5, 2) and SpellCountInfo(7,
        /// 1), and an empty list yields an empty Spells list.
        /// </summary>
        public void SetSpells(List<int> spells)
        {
            var ids = new Dictionary<int, SpellCount>();
            foreach (int spell in spells)
            {
                SpellCount spellCount;
                if (ids.ContainsKey(spell))
                    spellCount = ids[spell];
                else
                {
                    // Starts at zero because the Increment below also runs for the first
                    // occurrence.
                    spellCount = new SpellCount(spell, 0);
                    ids[spell] = spellCount;
                }

                spellCount.Increment();
            }

            Spells = ids.Values
               .ToList()
               .Select(item => item.ToProto())
               .ToList();
        }

        /// <summary>
        /// Null until SetSpells has run; after that each spell id appears in it once.
        /// </summary>
        public List<SpellCountInfo> Spells { get; private set; }
    }
}
