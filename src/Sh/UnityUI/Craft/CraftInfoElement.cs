/*
 * Fills one row of a craft info list for a single craft element. Rarity picks the background
 * colour and the text and time colours. One child view is added per craft piece and per resource
 * cost under a shared container, and a separator shows unless this is the last row. Init only adds
 * children and never clears the container, so a second call on the same instance adds duplicate
 * views.
 */
using Sh.Settings;
using static Sh.Settings.CraftRules.Types;
using Sh.Utils;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Craft
{
    public class CraftInfoElement : MonoBehaviour
    {
        [SerializeField]
        private Image _slotBackground;

        [SerializeField]
        private Text _rarityDescription;

        [SerializeField]
        private Image _timeIcon;

        [SerializeField]
        private Text _timeLabel;

        [SerializeField]
        private RectTransform _resourcesTransform;

        [SerializeField]
        private CraftPieceSlot _craftPieceViewPrefab;

        [SerializeField]
        private PriceView _priceViewPrefab;

        [SerializeField]
        private GameObject _delimenter;

        public void Init(CraftElement craftElement, bool isLastElement)
        {
            // The same rarity gives two colours: the slot palette for the background, and the
            // tooltip palette for the text and the time icon.
            var slotColor = GetRarityColor(craftElement.Rarity, true);
            var descriptionColor = GetRarityColor(craftElement.Rarity, false);
            
            _slotBackground.color = slotColor;

            _rarityDescription.text = Localization.Get(GetRarityDescription(craftElement.Rarity));
            _rarityDescription.color = descriptionColor;

            _timeIcon.color = descriptionColor;
            _timeLabel.text = DateUtils.FormatSeconds(craftElement.Duration, 3);
            _timeLabel.color = descriptionColor;

            // Pieces are added before resource prices, so they come first in the container's
            // sibling order.
            foreach (var item in craftElement.CraftPiecesList)
            {
                var craftPiece = Instantiate(_craftPieceViewPrefab);
                craftPiece.Init(item, false);
                // Passing false keeps the prefab's local layout values instead of recomputing them
                // to preserve world position.
                craftPiece.transform.SetParent(_resourcesTransform, false);
            }
            foreach (var item in craftElement.CraftResources.ValuesList)
            {
                var priceView = Instantiate(_priceViewPrefab);
                priceView.Init(item.Type, item.Value, false, false, false);
                priceView.transform.SetParent(_resourcesTransform, false);
            }

            // Hidden on the last row so that no separator trails the list.
            _delimenter.SetActive(!isLastElement);
        }

        private static string GetRarityDescription(Rarity rarity)
        {
            return $"LID.Craft.Rarity.{rarity}";
        }

        private static Color GetRarityColor(Rarity rarity, bool graphics)
        {
            return graphics ? RarityColors.CraftSlot[rarity] : RarityColors.CraftTooltip[rarity];
        }
    }
}
