using UnityEngine.UI;

namespace Sh.Utils {
    /// <summary>
    /// Holds optional image references for slot decoration. Any of them may be null, and users must
    /// check before tinting.
    /// </summary>
    public class SlotDecorateElements {
        public Image background; // Color depend on rarity
        public Image glow; // Color depend on rarity
        public Image labelSprite; // gemstones, trophies etc.

        public SlotDecorateElements(Image background = null, Image glow = null, Image labelSprite = null) {
            this.background = background;
            this.glow = glow;
            this.labelSprite = labelSprite;
        }
    }
}
