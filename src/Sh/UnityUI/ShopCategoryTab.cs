/*
 * Category tab in the shop's page control. It shows the category name and a badge with the number
 * of new goods, and exposes a periodic chests counter. SetActive records the state, switches the
 * name colour between white and a fixed dark colour, and toggles the outline.
 */
using Sh.Settings;
using Sh.UnityUI.Screens;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI {
    
    public class ShopCategoryTab : PageControlTab
    {
        /// <summary>
        /// Colour for the name of an inactive tab; activeColor is used for the active one.
        /// </summary>
        private static readonly Color nonActiveColor = new Color32(
            0x50,
            0x4B,
            0x38,
            0xFF);

        private static readonly Color activeColor = Color.white;
        
        [SerializeField]
        private Text _newItemCount;

        [SerializeField]
        private Text _categoryName;

        [SerializeField]
        private Image _countImage;

        [SerializeField]
        private Outline _outline;
        
        [SerializeField]
        private MainScreenCounter _periodicChestsCounter;

        public bool Active { get; private set; }

        public CategoryType CategoryType { get; set; }

        public MainScreenCounter ChestsToOpenCounter
        {
            get { return _periodicChestsCounter; }
        }

        public void SetName(string value)
        {
            // The name and outline fields are optional, but SetNewGoodsCount uses the count text
            // and image without null checks.
            if (_categoryName != null)
            {
                _categoryName.text = value;
            }
        }

        public void SetNewGoodsCount(int count)
        {
            // Zero hides the badge; non-zero counts set the text and show it.
            if (count == 0)
            {
                _newItemCount.enabled = false;
                _countImage.enabled = false;
            }
            else
            {
                // Any non-zero count, including a negative one, is formatted and shows the badge.
                _newItemCount.text = StringUtils.FormatInt(count);
                _newItemCount.enabled = true;
                _countImage.enabled = true;
            }
        }

        public void SetActive(bool value)
        {
            Active = value;

            if (_categoryName != null)
            {
                _categoryName.color = value ? activeColor : nonActiveColor;
            }

            if (_outline != null)
            {
                _outline.enabled = value;
            }
        }
    }
}
