/*
 * Pairs an equipment rarity with a count, built either directly or from a server profile quantity
 * entry. The rarity is fixed, and the count changes only through IncreaseCount, which adds its
 * argument (1 by default).
 */
using Sh.Storage;
using Sh.Settings;

namespace Sh.UnityUI {
    public class RarityToCount {
        private readonly Rarity _rarity;
        private int _count;

        public RarityToCount(Rarity rarity, int count) {
            _rarity = rarity;
            _count = count;
        }

        public RarityToCount(ServerInteraction.PlayerProfileData.Types.CoolStuffQuantity data) {
            _rarity = data.Rarity;
            _count = data.Quantity;
        }

        public Rarity Rarity {
            get { return _rarity; }
        }

        public int Count {
            get { return _count; }
        }

        public void IncreaseCount(int count = 1) {
            _count += count;
        }
    }
}
