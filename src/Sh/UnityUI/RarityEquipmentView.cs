/*
 * Shows one equipment rarity as an image tinted with that rarity's reward-slot color, next to a
 * formatted count label.
 */
using Sh.Settings;
using Sh.Utils;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI {
    public class RarityEquipmentView : MonoBehaviour {
        [SerializeField] private Image _equipmentImage;
        [SerializeField] private Text _equipmentCountLabel;

        public void Init(Rarity rarity, int count) {
            _equipmentImage.color = RarityColors.RewardSlot[rarity];
            _equipmentCountLabel.text = StringUtils.FormatInt(count);
        }
    }
}
