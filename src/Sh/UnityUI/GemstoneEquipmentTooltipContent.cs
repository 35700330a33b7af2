/*
 * Fills a tooltip row with the stat an equipment gem slot grants: it builds a gemstone candidate
 * from the slot's gemstone, then shows the stat value with a plus sign, the localized stat name
 * with a colon, and the stat icon.
 */
using Sh.Settings;
using Sh.Storage;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
    public class GemstoneEquipmentTooltipContent : MonoBehaviour
    {
        [SerializeField] Image _statIcon;
        [SerializeField] Text _statName;
        [SerializeField] Text _statValue;

        public GemstoneEquipmentTooltipContent()
        {
        }

        public void Init(EquipmentGemstoneSlot slot)
        {
            var gem = StoredItemFactory.CreateGemstoneCandidate(slot.Gemstone, 1);
            _statValue.text = string.Format("+{0}", StringUtils.FormatInt(gem.GetStatParametrValue()));
            _statName.text = string.Format("{0}:", Localization.Get(gem.GetStatName()));
            _statIcon.sprite = Main.Instance.SpriteStorages.StatIcons.GetSprite(gem.GetStatIcon());
        }
    }
}
